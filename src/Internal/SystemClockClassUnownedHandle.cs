using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native SystemClockClass; releasing it is a programming error.
/// </summary>
public class SystemClockClassUnownedHandle : SystemClockClassHandle
{
	private static SystemClockClassUnownedHandle? nullHandle;
	public static SystemClockClassUnownedHandle NullHandle => nullHandle ??= new SystemClockClassUnownedHandle();

	internal SystemClockClassUnownedHandle() : base(false)
	{
	}

	public SystemClockClassUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
