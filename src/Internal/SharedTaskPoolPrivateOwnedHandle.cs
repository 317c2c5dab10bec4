/*
 * Marks an owned private-data handle that can be neither copied nor freed: both FromUnowned and
 * ReleaseHandle throw NotSupportedException.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native SharedTaskPoolPrivate and releases it on dispose.
/// </summary>
public class SharedTaskPoolPrivateOwnedHandle : SharedTaskPoolPrivateHandle
{
	internal SharedTaskPoolPrivateOwnedHandle() : base(true)
	{
	}

	public SharedTaskPoolPrivateOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static SharedTaskPoolPrivateOwnedHandle FromUnowned(IntPtr ptr)
	{
		// Always throws, whatever ptr is; no owned copy can be made.
		throw new NotSupportedException("Can't create a copy of this handle");
	}

	internal void SetMemoryPressure()
	{
	}

	protected override bool ReleaseHandle()
	{
		// Throws rather than freeing anything, so this handle never releases native memory.
		throw new NotSupportedException("Can't free this handle");
	}
}
