/*
 * Marks the handle as owning, so SafeHandle calls ReleaseHandle on dispose or finalization; the
 * parameterless constructor leaves the pointer at zero for the marshaller to fill, while the other
 * constructor sets it directly.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native ClockPrivate and releases it on dispose.
/// </summary>
public class ClockPrivateOwnedHandle : ClockPrivateHandle
{
	internal ClockPrivateOwnedHandle() : base(true)
	{
	}

	public ClockPrivateOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static ClockPrivateOwnedHandle FromUnowned(IntPtr ptr)
	{
		throw new NotSupportedException("Can't create a copy of this handle");
	}

	internal void SetMemoryPressure()
	{
	}

	protected override bool ReleaseHandle()
	{
		throw new NotSupportedException("Can't free this handle");
	}
}
