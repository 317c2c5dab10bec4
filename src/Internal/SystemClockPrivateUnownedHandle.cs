/*
 * Borrows a SystemClockPrivate pointer without owning it, so disposing the handle frees nothing; a
 * shared NullHandle stands for no pointer.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native SystemClockPrivate; releasing it is a programming error.
/// </summary>
public class SystemClockPrivateUnownedHandle : SystemClockPrivateHandle
{
	private static SystemClockPrivateUnownedHandle? nullHandle;
	/// <summary>
	/// Built on first access and reused afterwards; it never calls SetHandle.
	/// </summary>
	public static SystemClockPrivateUnownedHandle NullHandle => nullHandle ??= new SystemClockPrivateUnownedHandle();

	internal SystemClockPrivateUnownedHandle() : base(false)
	{
	}

	public SystemClockPrivateUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
