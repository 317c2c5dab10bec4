/*
 * Holds a DeviceProviderFactoryClassData block from the GLib allocator and frees it with GLib's
 * Free on release. Blocks come from a wrapped pointer, a duplicate made by FromUnowned, or Create.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native DeviceProviderFactoryClass and releases it on dispose.
/// </summary>
public class DeviceProviderFactoryClassOwnedHandle : DeviceProviderFactoryClassHandle
{
	internal DeviceProviderFactoryClassOwnedHandle() : base(true)
	{
	}

	public DeviceProviderFactoryClassOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static DeviceProviderFactoryClassOwnedHandle FromUnowned(IntPtr ptr)
	{
		// Only Marshal.SizeOf bytes are duplicated, so the copy outlives ptr, but any pointers
		// inside it still refer to the same memory.
		return new DeviceProviderFactoryClassOwnedHandle(GLib.Functions.Memdup2(ptr, (UIntPtr)Marshal.SizeOf<DeviceProviderFactoryClassData>()));
	}

	/// <summary>
	/// Allocates a zeroed DeviceProviderFactoryClassData with the GLib allocator.
	/// </summary>
	public static DeviceProviderFactoryClassOwnedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<DeviceProviderFactoryClassData>());
		Marshal.StructureToPtr(new DeviceProviderFactoryClassData(), ptr, false);
		return new DeviceProviderFactoryClassOwnedHandle(ptr);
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
