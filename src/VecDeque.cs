using System;

namespace Gst;

/// <summary>
/// #GstVecDeque is an object that provides standard double-ended queue (deque)
/// functionality based on an array instead of linked lists.
/// </summary>
public sealed class VecDeque : IEquatable<Gst.VecDeque?>, IDisposable
{
	public Gst.Internal.VecDequeHandle Handle { get; }

	public VecDeque(Gst.Internal.VecDequeOwnedHandle handle)
	{
		Handle = handle;
	}

	public bool Equals(VecDeque? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return Equals(obj as Gst.VecDeque);
	}

	public override int GetHashCode()
	{
		return Handle.GetHashCode();
	}

	public void Dispose()
		=> Handle.Dispose();
}
