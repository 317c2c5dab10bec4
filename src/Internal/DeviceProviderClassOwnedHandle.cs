using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native DeviceProviderClass and releases it on dispose.
/// </summary>
public class DeviceProviderClassOwnedHandle : DeviceProviderClassHandle
{
	internal DeviceProviderClassOwnedHandle() : base(true)
	{
	}

	public DeviceProviderClassOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static DeviceProviderClassOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new DeviceProviderClassOwnedHandle(GLib.Functions.Memdup2(ptr, (UIntPtr)Marshal.SizeOf<DeviceProviderClassData>()));
	}

	/// <summary>
	/// Allocates a zeroed DeviceProviderClassData with the GLib allocator.
	/// </summary>
	public static DeviceProviderClassOwnedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<DeviceProviderClassData>());
		Marshal.StructureToPtr(new DeviceProviderClassData(), ptr, false);
		return new DeviceProviderClassOwnedHandle(ptr);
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
