using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native ValueTable; releasing it is a programming error.
/// </summary>
public class ValueTableUnownedHandle : ValueTableHandle
{
	private static ValueTableUnownedHandle? nullHandle;
	public static ValueTableUnownedHandle NullHandle => nullHandle ??= new ValueTableUnownedHandle();

	internal ValueTableUnownedHandle() : base(false)
	{
	}

	public ValueTableUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
