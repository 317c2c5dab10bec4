using System;

namespace Gst;

/// <summary>
/// Parameters to control the allocation of memory
/// </summary>
public sealed class AllocationParams : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<Gst.AllocationParams?>, IDisposable
{
	/// <summary>
	/// Typed as the base handle, so that callers may write `x?.Handle ?? AllocationParamsUnownedHandle.NullHandle`.
	/// The wrapper always holds an owned handle.
	/// </summary>
	public Gst.Internal.AllocationParamsHandle Handle { get; }

	public AllocationParams(Gst.Internal.AllocationParamsOwnedHandle handle)
	{
		Handle = handle;
	}

	/// <summary>
	/// When ownsHandle is true the pointer is taken over directly; otherwise FromUnowned takes a
	/// reference of its own.
	/// </summary>
	static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
		=> new AllocationParams(ownsHandle ? new Gst.Internal.AllocationParamsOwnedHandle(handle) : Gst.Internal.AllocationParamsOwnedHandle.FromUnowned(handle));

	/// <summary>
	/// Create a new #GstAllocationParams on the heap, initialized with
	/// gst_allocation_params_init().
	/// </summary>
	[Version("1.20")]
	public static AllocationParams New() => new AllocationParams(Gst.Internal.AllocationParams.New());

	public static GObject.Type GetGType() => (GObject.Type)Gst.Internal.AllocationParams.GetGType();

	nint GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

	public bool Equals(AllocationParams? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return Equals(obj as Gst.AllocationParams);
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
