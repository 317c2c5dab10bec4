using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Handle of a native SystemClock object; lifetime rules are those of ClockHandle.
/// </summary>
public class SystemClockHandle : ClockHandle
{
	public SystemClockHandle(IntPtr handle) : base(handle)
	{
	}
}
