using System;

namespace Gst;

/// <summary>
/// The following functions allow you to detect the media type of an unknown
/// stream.
/// </summary>
public sealed class TypeFind : IEquatable<Gst.TypeFind?>, IDisposable
{
	public Gst.Internal.TypeFindHandle Handle { get; }

	public TypeFind(Gst.Internal.TypeFindHandle handle)
	{
		Handle = handle;
	}

	public bool Equals(TypeFind? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return Equals(obj as Gst.TypeFind);
	}

	public override int GetHashCode()
	{
		return Handle.GetHashCode();
	}

	public void Dispose()
		=> Handle.Dispose();
}
