using System;

namespace Gst;

/// <summary>
/// A structure containing the result of a map operation such as
/// gst_memory_map(). It contains the data and size.
/// </summary>
public sealed class MapInfo : IEquatable<Gst.MapInfo?>, IDisposable
{
	public Gst.Internal.MapInfoHandle Handle { get; }

	public MapInfo(Gst.Internal.MapInfoOwnedHandle handle)
	{
		Handle = handle;
	}

	public bool Equals(MapInfo? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return Equals(obj as Gst.MapInfo);
	}

	public override int GetHashCode()
	{
		return Handle.GetHashCode();
	}

	public void Dispose()
		=> Handle.Dispose();
}
