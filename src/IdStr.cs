using System;

namespace Gst;

/// <summary>
/// A #GstIdStr is string type optimized for short strings and used for structure
/// names, structure field names and in other places.
/// </summary>
public sealed class IdStr : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<Gst.IdStr?>, IDisposable
{
	/// <summary>
	/// Typed as the base handle, so that callers may write `x?.Handle ?? IdStrUnownedHandle.NullHandle`.
	/// The wrapper always holds an owned handle.
	/// </summary>
	public Gst.Internal.IdStrHandle Handle { get; }

	public IdStr(Gst.Internal.IdStrOwnedHandle handle)
	{
		Handle = handle;
	}

	/// <summary>
	/// When ownsHandle is true the pointer is taken over directly; otherwise FromUnowned takes a
	/// reference of its own.
	/// </summary>
	static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
		=> new IdStr(ownsHandle ? new Gst.Internal.IdStrOwnedHandle(handle) : Gst.Internal.IdStrOwnedHandle.FromUnowned(handle));

	public static GObject.Type GetGType() => (GObject.Type)Gst.Internal.IdStr.GetGType();

	nint GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

	public bool Equals(IdStr? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return Equals(obj as Gst.IdStr);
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
