using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Handle of a native DynamicTypeFactory object; lifetime rules are those of PluginFeatureHandle.
/// </summary>
public class DynamicTypeFactoryHandle : PluginFeatureHandle
{
	public DynamicTypeFactoryHandle(IntPtr handle) : base(handle)
	{
	}
}
