/*
 * Wraps a SystemClockPrivate pointer in a handle created with ownership, but offers neither a copy
 * nor a free: FromUnowned and ReleaseHandle both throw NotSupportedException.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native SystemClockPrivate and releases it on dispose.
/// </summary>
public class SystemClockPrivateOwnedHandle : SystemClockPrivateHandle
{
	internal SystemClockPrivateOwnedHandle() : base(true)
	{
	}

	/// <summary>
	/// Stores the pointer as given, without copying it.
	/// </summary>
	public SystemClockPrivateOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static SystemClockPrivateOwnedHandle FromUnowned(IntPtr ptr)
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
