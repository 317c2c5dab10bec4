using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native StreamClass; releasing it is a programming error.
/// </summary>
public class StreamClassUnownedHandle : StreamClassHandle
{
	private static StreamClassUnownedHandle? nullHandle;
	public static StreamClassUnownedHandle NullHandle => nullHandle ??= new StreamClassUnownedHandle();

	internal StreamClassUnownedHandle() : base(false)
	{
	}

	public StreamClassUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
