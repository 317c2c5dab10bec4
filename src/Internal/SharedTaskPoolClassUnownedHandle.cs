using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native SharedTaskPoolClass; releasing it is a programming error.
/// </summary>
public class SharedTaskPoolClassUnownedHandle : SharedTaskPoolClassHandle
{
	private static SharedTaskPoolClassUnownedHandle? nullHandle;
	public static SharedTaskPoolClassUnownedHandle NullHandle => nullHandle ??= new SharedTaskPoolClassUnownedHandle();

	internal SharedTaskPoolClassUnownedHandle() : base(false)
	{
	}

	public SharedTaskPoolClassUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
