using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Handle of a native DeviceProviderFactory object; lifetime rules are those of PluginFeatureHandle.
/// </summary>
public class DeviceProviderFactoryHandle : PluginFeatureHandle
{
	public DeviceProviderFactoryHandle(IntPtr handle) : base(handle)
	{
	}
}
