/*
 * Holds a DynamicTypeFactoryClassData block from the GLib allocator and frees it with GLib's Free
 * when the handle is released. Create allocates and zeroes a fresh block. FromUnowned duplicates a
 * borrowed pointer so the copy can be freed on its own.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native DynamicTypeFactoryClass and releases it on dispose.
/// </summary>
public class DynamicTypeFactoryClassOwnedHandle : DynamicTypeFactoryClassHandle
{
	internal DynamicTypeFactoryClassOwnedHandle() : base(true)
	{
	}

	public DynamicTypeFactoryClassOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static DynamicTypeFactoryClassOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new DynamicTypeFactoryClassOwnedHandle(GLib.Functions.Memdup2(ptr, (UIntPtr)Marshal.SizeOf<DynamicTypeFactoryClassData>()));
	}

	/// <summary>
	/// Allocates a zeroed DynamicTypeFactoryClassData with the GLib allocator.
	/// </summary>
	public static DynamicTypeFactoryClassOwnedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<DynamicTypeFactoryClassData>());
		// With false, the block's prior uninitialised bytes are not treated as live fields to
		// clean up before the zeroed struct is written.
		Marshal.StructureToPtr(new DynamicTypeFactoryClassData(), ptr, false);
		return new DynamicTypeFactoryClassOwnedHandle(ptr);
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
