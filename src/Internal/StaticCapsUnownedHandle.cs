using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native StaticCaps; releasing it is a programming error.
/// </summary>
public class StaticCapsUnownedHandle : StaticCapsHandle
{
	private static StaticCapsUnownedHandle? nullHandle;
	public static StaticCapsUnownedHandle NullHandle => nullHandle ??= new StaticCapsUnownedHandle();

	internal StaticCapsUnownedHandle() : base(false)
	{
	}

	public StaticCapsUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
