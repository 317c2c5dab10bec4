using System;

namespace Gst;

/// <summary>
/// Caps (capabilities) are lightweight refcounted objects describing media types.
/// </summary>
public sealed class Caps : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<Gst.Caps?>, IDisposable
{
	/// <summary>
	/// Typed as the base handle, so that callers may write `x?.Handle ?? CapsUnownedHandle.NullHandle`.
	/// The wrapper always holds an owned handle.
	/// </summary>
	public Gst.Internal.CapsHandle Handle { get; }

	public Caps(Gst.Internal.CapsOwnedHandle handle)
	{
		Handle = handle;
	}

	/// <summary>
	/// When ownsHandle is true the pointer is taken over directly; otherwise FromUnowned takes a
	/// reference of its own.
	/// </summary>
	static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
		=> new Caps(ownsHandle ? new Gst.Internal.CapsOwnedHandle(handle) : Gst.Internal.CapsOwnedHandle.FromUnowned(handle));

	public static GObject.Type GetGType() => (GObject.Type)Gst.Internal.Caps.GetGType();

	/// <summary>
	/// Converts @caps to a string representation. This string representation
	/// can be converted back to a #GstCaps by gst_caps_from_string().
	/// </summary>
	/// <returns>a newly allocated string representing @caps.</returns>
	public override string ToString()
	{
		var result = Gst.Internal.Caps.ToString(Handle);
		return result.ConvertToString();
	}

	nint GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

	public bool Equals(Caps? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return Equals(obj as Gst.Caps);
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
