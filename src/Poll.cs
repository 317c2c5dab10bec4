using System;

namespace Gst;

/// <summary>
/// A #GstPoll keeps track of file descriptors much like fd_set (used with
/// select ()) or a struct pollfd array (used with poll ()).
/// </summary>
public sealed class Poll : IEquatable<Gst.Poll?>, IDisposable
{
	public Gst.Internal.PollHandle Handle { get; }

	public Poll(Gst.Internal.PollOwnedHandle handle)
	{
		Handle = handle;
	}

	public bool Equals(Poll? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return Equals(obj as Gst.Poll);
	}

	public override int GetHashCode()
	{
		return Handle.GetHashCode();
	}

	public void Dispose()
		=> Handle.Dispose();
}
