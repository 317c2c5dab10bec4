using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Handle of a native TypeFindFactory object; lifetime rules are those of PluginFeatureHandle.
/// </summary>
public class TypeFindFactoryHandle : PluginFeatureHandle
{
	public TypeFindFactoryHandle(IntPtr handle) : base(handle)
	{
	}
}
