using System;

namespace Gst;

/// <summary>
/// Messages are implemented as a subclass of #GstMiniObject with a generic
/// #GstStructure as the content.
/// </summary>
public sealed class Message : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<Gst.Message?>, IDisposable
{
	/// <summary>
	/// Typed as the base handle, so that callers may write `x?.Handle ?? MessageUnownedHandle.NullHandle`.
	/// The wrapper always holds an owned handle.
	/// </summary>
	public Gst.Internal.MessageHandle Handle { get; }

	public Message(Gst.Internal.MessageOwnedHandle handle)
	{
		Handle = handle;
	}

	/// <summary>
	/// When ownsHandle is true the pointer is taken over directly; otherwise FromUnowned takes a
	/// reference of its own.
	/// </summary>
	static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
		=> new Message(ownsHandle ? new Gst.Internal.MessageOwnedHandle(handle) : Gst.Internal.MessageOwnedHandle.FromUnowned(handle));

	public static GObject.Type GetGType() => (GObject.Type)Gst.Internal.Message.GetGType();

	nint GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

	public bool Equals(Message? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return Equals(obj as Gst.Message);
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
