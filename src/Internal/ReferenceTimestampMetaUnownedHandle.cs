/*
 * Borrows a ReferenceTimestampMeta pointer without owning it; Copy is the way to get an owned
 * block, and releasing the borrowed pointer throws.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native ReferenceTimestampMeta; releasing it is a programming error.
/// </summary>
public class ReferenceTimestampMetaUnownedHandle : ReferenceTimestampMetaHandle
{
	private static ReferenceTimestampMetaUnownedHandle? nullHandle;
	/// <summary>
	/// Created on first use and reused; SetHandle is never called on it.
	/// </summary>
	public static ReferenceTimestampMetaUnownedHandle NullHandle => nullHandle ??= new ReferenceTimestampMetaUnownedHandle();

	internal ReferenceTimestampMetaUnownedHandle() : base(false)
	{
	}

	public ReferenceTimestampMetaUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	public ReferenceTimestampMetaOwnedHandle Copy()
	{
		// Copies the borrowed bytes into a new GLib block that the returned owned handle frees,
		// leaving the borrowed memory untouched.
		return new ReferenceTimestampMetaOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<ReferenceTimestampMetaData>()));
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
