/*
 * Borrows a DeviceProviderPrivate pointer without owning it, and the base class refuses copies.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native DeviceProviderPrivate; releasing it is a programming error.
/// </summary>
public class DeviceProviderPrivateUnownedHandle : DeviceProviderPrivateHandle
{
	private static DeviceProviderPrivateUnownedHandle? nullHandle;
	/// <summary>
	/// Created once on first read, then reused.
	/// </summary>
	public static DeviceProviderPrivateUnownedHandle NullHandle => nullHandle ??= new DeviceProviderPrivateUnownedHandle();

	internal DeviceProviderPrivateUnownedHandle() : base(false)
	{
	}

	public DeviceProviderPrivateUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		// Since ownsHandle is false, the SafeHandle base does not call this on dispose.
		throw new Exception("UnownedHandle must not be freed");
	}
}
