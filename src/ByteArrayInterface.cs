using System;

namespace Gst;

/// <summary>
/// Interface for an array of bytes. It is expected to be subclassed to implement
/// @resize virtual method using language native array implementation.
/// </summary>
public sealed class ByteArrayInterface : IEquatable<Gst.ByteArrayInterface?>, IDisposable
{
	public Gst.Internal.ByteArrayInterfaceHandle Handle { get; }

	public ByteArrayInterface(Gst.Internal.ByteArrayInterfaceHandle handle)
	{
		Handle = handle;
	}

	public bool Equals(ByteArrayInterface? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return Equals(obj as Gst.ByteArrayInterface);
	}

	public override int GetHashCode()
	{
		return Handle.GetHashCode();
	}

	public void Dispose()
		=> Handle.Dispose();
}
