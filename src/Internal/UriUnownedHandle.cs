using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native Uri; releasing it is a programming error.
/// </summary>
public class UriUnownedHandle : UriHandle
{
	private static UriUnownedHandle? nullHandle;
	public static UriUnownedHandle NullHandle => nullHandle ??= new UriUnownedHandle();

	internal UriUnownedHandle() : base(false)
	{
	}

	public UriUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
