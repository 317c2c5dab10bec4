using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// A Segment allocated from managed code with the GLib allocator and zero-initialised from a default SegmentData.
/// </summary>
public class SegmentManagedHandle : SegmentOwnedHandle
{
	private SegmentManagedHandle(IntPtr handle) : base(handle)
	{
	}

	public static SegmentManagedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<SegmentData>());
		Marshal.StructureToPtr(new SegmentData(), ptr, false);
		return new SegmentManagedHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		GLib.Functions.Free(handle);
		return true;
	}
}
