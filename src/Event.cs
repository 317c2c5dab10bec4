using System;

namespace Gst;

/// <summary>
/// The event class provides factory methods to construct events for sending
/// and functions to query (parse) received events.
/// </summary>
public sealed class Event : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<Gst.Event?>, IDisposable
{
	/// <summary>
	/// Typed as the base handle, so that callers may write `x?.Handle ?? EventUnownedHandle.NullHandle`.
	/// The wrapper always holds an owned handle.
	/// </summary>
	public Gst.Internal.EventHandle Handle { get; }

	public Event(Gst.Internal.EventOwnedHandle handle)
	{
		Handle = handle;
	}

	/// <summary>
	/// When ownsHandle is true the pointer is taken over directly; otherwise FromUnowned takes a
	/// reference of its own.
	/// </summary>
	static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
		=> new Event(ownsHandle ? new Gst.Internal.EventOwnedHandle(handle) : Gst.Internal.EventOwnedHandle.FromUnowned(handle));

	public static GObject.Type GetGType() => (GObject.Type)Gst.Internal.Event.GetGType();

	nint GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

	public bool Equals(Event? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return Equals(obj as Gst.Event);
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
