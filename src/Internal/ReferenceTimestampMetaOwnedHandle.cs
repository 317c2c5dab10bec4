/*
 * Owns a ReferenceTimestampMeta block from the GLib allocator. Create and FromUnowned both produce
 * memory that ReleaseHandle hands to GLib Free, so each handle holds a separate block.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native ReferenceTimestampMeta and releases it on dispose.
/// </summary>
public class ReferenceTimestampMetaOwnedHandle : ReferenceTimestampMetaHandle
{
	internal ReferenceTimestampMetaOwnedHandle() : base(true)
	{
	}

	public ReferenceTimestampMetaOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static ReferenceTimestampMetaOwnedHandle FromUnowned(IntPtr ptr)
	{
		// Memdup2 copies exactly Marshal.SizeOf bytes; pointer fields such as Reference keep their
		// values and are not duplicated.
		return new ReferenceTimestampMetaOwnedHandle(GLib.Functions.Memdup2(ptr, (UIntPtr)Marshal.SizeOf<ReferenceTimestampMetaData>()));
	}

	/// <summary>
	/// Allocates a zeroed ReferenceTimestampMetaData with the GLib allocator.
	/// </summary>
	public static ReferenceTimestampMetaOwnedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<ReferenceTimestampMetaData>());
		// fDeleteOld is false because the freshly allocated block holds nothing that needs
		// releasing first.
		Marshal.StructureToPtr(new ReferenceTimestampMetaData(), ptr, false);
		return new ReferenceTimestampMetaOwnedHandle(ptr);
	}

	internal void SetMemoryPressure()
	{
	}

	protected override bool ReleaseHandle()
	{
		GLib.Functions.Free(handle);
		return true;
	}
}
