/*
 * Borrows a DeviceProviderFactoryClass pointer without freeing it, so memory allocated by native
 * code stays that code's to release.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native DeviceProviderFactoryClass; releasing it is a programming error.
/// </summary>
public class DeviceProviderFactoryClassUnownedHandle : DeviceProviderFactoryClassHandle
{
	private static DeviceProviderFactoryClassUnownedHandle? nullHandle;
	/// <summary>
	/// Built on first read and then reused; its pointer is IntPtr.Zero, so IsInvalid is true.
	/// </summary>
	public static DeviceProviderFactoryClassUnownedHandle NullHandle => nullHandle ??= new DeviceProviderFactoryClassUnownedHandle();

	internal DeviceProviderFactoryClassUnownedHandle() : base(false)
	{
	}

	public DeviceProviderFactoryClassUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
