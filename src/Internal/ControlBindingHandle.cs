using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Handle of a native ControlBinding object; lifetime rules are those of ObjectHandle.
/// </summary>
public class ControlBindingHandle : ObjectHandle
{
	public ControlBindingHandle(IntPtr handle) : base(handle)
	{
	}
}
