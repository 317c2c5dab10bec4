/*
 * Wraps a ControlSourceClass pointer without owning it, so disposal leaves the native structure
 * alone.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native ControlSourceClass; releasing it is a programming error.
/// </summary>
public class ControlSourceClassUnownedHandle : ControlSourceClassHandle
{
	private static ControlSourceClassUnownedHandle? nullHandle;
	/// <summary>
	/// Created on first access and shared; its zero pointer makes IsInvalid true.
	/// </summary>
	public static ControlSourceClassUnownedHandle NullHandle => nullHandle ??= new ControlSourceClassUnownedHandle();

	internal ControlSourceClassUnownedHandle() : base(false)
	{
	}

	public ControlSourceClassUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		// Reached only by a direct call, since SafeHandle skips release for non-owning handles.
		throw new Exception("UnownedHandle must not be freed");
	}
}
