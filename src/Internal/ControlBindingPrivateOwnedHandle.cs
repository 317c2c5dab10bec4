/*
 * Marks a ControlBindingPrivate pointer as owned, yet copying and freeing are not supported:
 * FromUnowned and ReleaseHandle both raise NotSupportedException.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native ControlBindingPrivate and releases it on dispose.
/// </summary>
public class ControlBindingPrivateOwnedHandle : ControlBindingPrivateHandle
{
	internal ControlBindingPrivateOwnedHandle() : base(true)
	{
	}

	public ControlBindingPrivateOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static ControlBindingPrivateOwnedHandle FromUnowned(IntPtr ptr)
	{
		throw new NotSupportedException("Can't create a copy of this handle");
	}

	internal void SetMemoryPressure()
	{
	}

	/// <summary>
	/// The handle owns its pointer, so disposing one with a non-zero pointer reaches this method,
	/// and the exception comes out of Dispose.
	/// </summary>
	protected override bool ReleaseHandle()
	{
		throw new NotSupportedException("Can't free this handle");
	}
}
