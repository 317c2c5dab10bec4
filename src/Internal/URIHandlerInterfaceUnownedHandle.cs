/*
 * Borrows a URIHandlerInterface pointer without taking ownership; the base class's OwnedCopy gives
 * an owned duplicate when the data must outlive its owner.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native URIHandlerInterface; releasing it is a programming error.
/// </summary>
public class URIHandlerInterfaceUnownedHandle : URIHandlerInterfaceHandle
{
	private static URIHandlerInterfaceUnownedHandle? nullHandle;
	/// <summary>
	/// Created on first access and shared; its handle stays zero, so IsInvalid is true.
	/// </summary>
	public static URIHandlerInterfaceUnownedHandle NullHandle => nullHandle ??= new URIHandlerInterfaceUnownedHandle();

	internal URIHandlerInterfaceUnownedHandle() : base(false)
	{
	}

	public URIHandlerInterfaceUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
