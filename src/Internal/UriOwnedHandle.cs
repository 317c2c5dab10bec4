/*
 * Owns one boxed Uri: FromUnowned takes a boxed copy so the caller keeps its own, and release
 * frees it through the same Uri GType.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native Uri and releases it on dispose.
/// </summary>
public class UriOwnedHandle : UriHandle
{
	internal UriOwnedHandle() : base(true)
	{
	}

	public UriOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static UriOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new UriOwnedHandle(GObject.Internal.Functions.BoxedCopy(Gst.Uri.GetGType(), ptr));
	}

	internal void SetMemoryPressure()
	{
	}

	protected override bool ReleaseHandle()
	{
		// Pairs with the BoxedCopy in FromUnowned and in the base class's OwnedCopy.
		GObject.Internal.Functions.BoxedFree(Gst.Uri.GetGType(), handle);
		return true;
	}
}
