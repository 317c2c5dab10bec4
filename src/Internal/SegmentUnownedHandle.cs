using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native Segment; releasing it is a programming error.
/// </summary>
public class SegmentUnownedHandle : SegmentHandle
{
	private static SegmentUnownedHandle? nullHandle;
	public static SegmentUnownedHandle NullHandle => nullHandle ??= new SegmentUnownedHandle();

	internal SegmentUnownedHandle() : base(false)
	{
	}

	public SegmentUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
