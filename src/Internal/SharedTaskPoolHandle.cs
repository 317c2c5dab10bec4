using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Handle of a native SharedTaskPool object; lifetime rules are those of TaskPoolHandle.
/// </summary>
public class SharedTaskPoolHandle : TaskPoolHandle
{
	public SharedTaskPoolHandle(IntPtr handle) : base(handle)
	{
	}
}
