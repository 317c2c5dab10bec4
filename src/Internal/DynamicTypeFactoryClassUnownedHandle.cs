/*
 * Borrows a DynamicTypeFactoryClass pointer without owning it. One lazily built NullHandle over
 * IntPtr.Zero is shared by every caller.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native DynamicTypeFactoryClass; releasing it is a programming error.
/// </summary>
public class DynamicTypeFactoryClassUnownedHandle : DynamicTypeFactoryClassHandle
{
	private static DynamicTypeFactoryClassUnownedHandle? nullHandle;
	public static DynamicTypeFactoryClassUnownedHandle NullHandle => nullHandle ??= new DynamicTypeFactoryClassUnownedHandle();

	internal DynamicTypeFactoryClassUnownedHandle() : base(false)
	{
	}

	public DynamicTypeFactoryClassUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	/// <summary>
	/// With ownsHandle false, SafeHandle does not call this when the handle is disposed.
	/// </summary>
	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
