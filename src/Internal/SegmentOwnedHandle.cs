/*
 * Owns a native segment: FromUnowned copies it through the segment GType boxed copy, and
 * ReleaseHandle frees that copy with boxed free.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native Segment and releases it on dispose.
/// </summary>
public class SegmentOwnedHandle : SegmentHandle
{
	internal SegmentOwnedHandle() : base(true)
	{
	}

	/// <summary>
	/// Adopts ptr as is, so it must come from a matching allocation.
	/// </summary>
	public SegmentOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static SegmentOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new SegmentOwnedHandle(GObject.Internal.Functions.BoxedCopy(Gst.Segment.GetGType(), ptr));
	}

	internal void SetMemoryPressure()
	{
	}

	protected override bool ReleaseHandle()
	{
		GObject.Internal.Functions.BoxedFree(Gst.Segment.GetGType(), handle);
		return true;
	}
}
