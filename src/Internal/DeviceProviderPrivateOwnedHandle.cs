/*
 * Wraps a DeviceProviderPrivate pointer as an owning SafeHandle, yet the structure can be neither
 * duplicated nor freed: FromUnowned and ReleaseHandle both throw NotSupportedException.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native DeviceProviderPrivate and releases it on dispose.
/// </summary>
public class DeviceProviderPrivateOwnedHandle : DeviceProviderPrivateHandle
{
	internal DeviceProviderPrivateOwnedHandle() : base(true)
	{
	}

	public DeviceProviderPrivateOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static DeviceProviderPrivateOwnedHandle FromUnowned(IntPtr ptr)
	{
		throw new NotSupportedException("Can't create a copy of this handle");
	}

	/// <summary>
	/// Has an empty body, so calling it does nothing.
	/// </summary>
	internal void SetMemoryPressure()
	{
	}

	protected override bool ReleaseHandle()
	{
		throw new NotSupportedException("Can't free this handle");
	}
}
