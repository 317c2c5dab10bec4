using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native Structure and releases it on dispose.
/// </summary>
public class StructureOwnedHandle : StructureHandle
{
	internal StructureOwnedHandle() : base(true)
	{
	}

	public StructureOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static StructureOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new StructureOwnedHandle(GObject.Internal.Functions.BoxedCopy(Gst.Structure.GetGType(), ptr));
	}

	internal void SetMemoryPressure()
	{
	}

	protected override bool ReleaseHandle()
	{
		GObject.Internal.Functions.BoxedFree(Gst.Structure.GetGType(), handle);
		return true;
	}
}

/// <summary>
/// The structure of a parent (a context, a query, ...) given out for writing: calls reach the
/// parent's own structure, and nothing is freed on release; the parent must outlive it.
/// </summary>
public class StructureParentOwnedHandle : StructureOwnedHandle
{
	public StructureParentOwnedHandle(IntPtr ptr) : base(ptr)
	{
	}

	protected override bool ReleaseHandle() => true;
}
