/*
 * Owns a static-caps record; FromUnowned copies it through the static-caps GType boxed copy, and
 * ReleaseHandle frees it with boxed free.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native StaticCaps and releases it on dispose.
/// </summary>
public class StaticCapsOwnedHandle : StaticCapsHandle
{
	internal StaticCapsOwnedHandle() : base(true)
	{
	}

	public StaticCapsOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static StaticCapsOwnedHandle FromUnowned(IntPtr ptr)
	{
		// The copy is independent, so the caller keeps ownership of ptr.
		return new StaticCapsOwnedHandle(GObject.Internal.Functions.BoxedCopy(Gst.StaticCaps.GetGType(), ptr));
	}

	internal void SetMemoryPressure()
	{
	}

	protected override bool ReleaseHandle()
	{
		GObject.Internal.Functions.BoxedFree(Gst.StaticCaps.GetGType(), handle);
		return true;
	}
}
