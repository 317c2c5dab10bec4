using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Handle of a native Stream object; lifetime rules are those of ObjectHandle.
/// </summary>
public class StreamHandle : ObjectHandle
{
	public StreamHandle(IntPtr handle) : base(handle)
	{
	}
}
