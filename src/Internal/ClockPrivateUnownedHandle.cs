/*
 * Wraps a ClockPrivate pointer without owning it: the base is built with ownsHandle false, so
 * disposal leaves the native memory where it is.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native ClockPrivate; releasing it is a programming error.
/// </summary>
public class ClockPrivateUnownedHandle : ClockPrivateHandle
{
	private static ClockPrivateUnownedHandle? nullHandle;
	/// <summary>
	/// Built once on first access and shared afterwards; it holds a zero pointer.
	/// </summary>
	public static ClockPrivateUnownedHandle NullHandle => nullHandle ??= new ClockPrivateUnownedHandle();

	internal ClockPrivateUnownedHandle() : base(false)
	{
	}

	public ClockPrivateUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
