using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Handle of a native ControlSource object; lifetime rules are those of ObjectHandle.
/// </summary>
public class ControlSourceHandle : ObjectHandle
{
	public ControlSourceHandle(IntPtr handle) : base(handle)
	{
	}
}
