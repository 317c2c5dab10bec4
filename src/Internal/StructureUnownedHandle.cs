using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native Structure; releasing it is a programming error.
/// </summary>
public class StructureUnownedHandle : StructureHandle
{
	private static StructureUnownedHandle? nullHandle;
	public static StructureUnownedHandle NullHandle => nullHandle ??= new StructureUnownedHandle();

	internal StructureUnownedHandle() : base(false)
	{
	}

	public StructureUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
