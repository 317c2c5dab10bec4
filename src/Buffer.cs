using System;

namespace Gst;

/// <summary>
/// Buffers are the basic unit of data transfer in GStreamer.
/// </summary>
public sealed class Buffer : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<Gst.Buffer?>, IDisposable
{
	/// <summary>
	/// Typed as the base handle, so that callers may write `x?.Handle ?? BufferUnownedHandle.NullHandle`.
	/// The wrapper holds an owned handle, or an unowned one for a buffer only borrowed for a callback.
	/// </summary>
	public Gst.Internal.BufferHandle Handle { get; }

	public Buffer(Gst.Internal.BufferHandle handle)
	{
		Handle = handle;
	}

	/// <summary>
	/// When ownsHandle is true the pointer is taken over directly; otherwise FromUnowned takes a
	/// reference of its own.
	/// </summary>
	static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
		=> new Buffer(ownsHandle ? new Gst.Internal.BufferOwnedHandle(handle) : Gst.Internal.BufferOwnedHandle.FromUnowned(handle));

	public static GObject.Type GetGType() => (GObject.Type)Gst.Internal.Buffer.GetGType();

	nint GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

	public bool Equals(Buffer? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return Equals(obj as Gst.Buffer);
	}

	public override int GetHashCode()
	{
		return Handle.GetHashCode();
	}

	/// <summary>
	/// Releases the owned handle; the wrapper must not be used afterwards.
	/// </summary>
	public void Dispose()
		=> Handle.Dispose();
}
