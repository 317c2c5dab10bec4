/*
 * Wraps a ControlBindingPrivate pointer without owning it, so disposal leaves the native structure
 * alone.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native ControlBindingPrivate; releasing it is a programming error.
/// </summary>
public class ControlBindingPrivateUnownedHandle : ControlBindingPrivateHandle
{
	private static ControlBindingPrivateUnownedHandle? nullHandle;
	/// <summary>
	/// Created on first access and shared; its zero pointer makes IsInvalid true.
	/// </summary>
	public static ControlBindingPrivateUnownedHandle NullHandle => nullHandle ??= new ControlBindingPrivateUnownedHandle();

	internal ControlBindingPrivateUnownedHandle() : base(false)
	{
	}

	public ControlBindingPrivateUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		// Reached only by a direct call, since SafeHandle skips release for non-owning handles.
		throw new Exception("UnownedHandle must not be freed");
	}
}
