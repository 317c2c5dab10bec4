/*
 * Holds its own boxed copy of a native static pad template and frees it through the GObject boxed
 * calls, using the same GType for both copy and free.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native StaticPadTemplate and releases it on dispose.
/// </summary>
public class StaticPadTemplateOwnedHandle : StaticPadTemplateHandle
{
	internal StaticPadTemplateOwnedHandle() : base(true)
	{
	}

	public StaticPadTemplateOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	/// <summary>
	/// The borrowed pointer is copied with BoxedCopy, so disposing the new handle never frees the
	/// original.
	/// </summary>
	public static StaticPadTemplateOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new StaticPadTemplateOwnedHandle(GObject.Internal.Functions.BoxedCopy(Gst.StaticPadTemplate.GetGType(), ptr));
	}

	internal void SetMemoryPressure()
	{
	}

	protected override bool ReleaseHandle()
	{
		// BoxedFree pairs with the BoxedCopy in FromUnowned; only boxed-allocated pointers belong
		// in this handle.
		GObject.Internal.Functions.BoxedFree(Gst.StaticPadTemplate.GetGType(), handle);
		return true;
	}
}
