using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native SystemClockClass and releases it on dispose.
/// </summary>
public class SystemClockClassOwnedHandle : SystemClockClassHandle
{
	internal SystemClockClassOwnedHandle() : base(true)
	{
	}

	public SystemClockClassOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static SystemClockClassOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new SystemClockClassOwnedHandle(GLib.Functions.Memdup2(ptr, (UIntPtr)Marshal.SizeOf<SystemClockClassData>()));
	}

	/// <summary>
	/// Allocates a zeroed SystemClockClassData with the GLib allocator.
	/// </summary>
	public static SystemClockClassOwnedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<SystemClockClassData>());
		Marshal.StructureToPtr(new SystemClockClassData(), ptr, false);
		return new SystemClockClassOwnedHandle(ptr);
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
