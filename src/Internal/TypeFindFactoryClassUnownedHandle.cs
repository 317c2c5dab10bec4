/*
 * Borrows a TypeFindFactoryClass pointer that its owner frees; NullHandle is one shared handle at
 * address zero, which the base class reports as invalid.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native TypeFindFactoryClass; releasing it is a programming error.
/// </summary>
public class TypeFindFactoryClassUnownedHandle : TypeFindFactoryClassHandle
{
	private static TypeFindFactoryClassUnownedHandle? nullHandle;
	public static TypeFindFactoryClassUnownedHandle NullHandle => nullHandle ??= new TypeFindFactoryClassUnownedHandle();

	internal TypeFindFactoryClassUnownedHandle() : base(false)
	{
	}

	public TypeFindFactoryClassUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		// SafeHandle never calls this when ownsHandle is false.
		throw new Exception("UnownedHandle must not be freed");
	}
}
