/*
 * Wraps a ControlBindingClass pointer without owning it, so disposal leaves the native structure
 * alone.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native ControlBindingClass; releasing it is a programming error.
/// </summary>
public class ControlBindingClassUnownedHandle : ControlBindingClassHandle
{
	private static ControlBindingClassUnownedHandle? nullHandle;
	/// <summary>
	/// Created on first access and shared; its zero pointer makes IsInvalid true.
	/// </summary>
	public static ControlBindingClassUnownedHandle NullHandle => nullHandle ??= new ControlBindingClassUnownedHandle();

	internal ControlBindingClassUnownedHandle() : base(false)
	{
	}

	public ControlBindingClassUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		// Reached only by a direct call, since SafeHandle runs release only for handles that own
		// their pointer.
		throw new Exception("UnownedHandle must not be freed");
	}
}
