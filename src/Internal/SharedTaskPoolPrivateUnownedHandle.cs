/*
 * Borrows a private-data pointer for a task pool; freeing is refused because the memory belongs
 * elsewhere.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native SharedTaskPoolPrivate; releasing it is a programming error.
/// </summary>
public class SharedTaskPoolPrivateUnownedHandle : SharedTaskPoolPrivateHandle
{
	private static SharedTaskPoolPrivateUnownedHandle? nullHandle;
	/// <summary>
	/// A single shared instance, built on first access and never given a pointer.
	/// </summary>
	public static SharedTaskPoolPrivateUnownedHandle NullHandle => nullHandle ??= new SharedTaskPoolPrivateUnownedHandle();

	internal SharedTaskPoolPrivateUnownedHandle() : base(false)
	{
	}

	public SharedTaskPoolPrivateUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		// Throws if the runtime tries to release this borrowed pointer.
		throw new Exception("UnownedHandle must not be freed");
	}
}
