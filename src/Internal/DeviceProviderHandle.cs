using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Handle of a native DeviceProvider object; lifetime rules are those of ObjectHandle.
/// </summary>
public class DeviceProviderHandle : ObjectHandle
{
	public DeviceProviderHandle(IntPtr handle) : base(handle)
	{
	}
}
