using System;

namespace Gst;

/// <summary>
/// Buffer lists are an object containing a list of buffers.
/// </summary>
public sealed class BufferList : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<Gst.BufferList?>, IDisposable
{
	/// <summary>
	/// Typed as the base handle, so that callers may write `x?.Handle ?? BufferListUnownedHandle.NullHandle`.
	/// The wrapper always holds an owned handle.
	/// </summary>
	public Gst.Internal.BufferListHandle Handle { get; }

	public BufferList(Gst.Internal.BufferListOwnedHandle handle)
	{
		Handle = handle;
	}

	/// <summary>
	/// When ownsHandle is true the pointer is taken over directly; otherwise FromUnowned takes a
	/// reference of its own.
	/// </summary>
	static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
		=> new BufferList(ownsHandle ? new Gst.Internal.BufferListOwnedHandle(handle) : Gst.Internal.BufferListOwnedHandle.FromUnowned(handle));

	public static GObject.Type GetGType() => (GObject.Type)Gst.Internal.BufferList.GetGType();

	nint GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

	public bool Equals(BufferList? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return Equals(obj as Gst.BufferList);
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
