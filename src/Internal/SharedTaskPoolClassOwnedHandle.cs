using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native SharedTaskPoolClass and releases it on dispose.
/// </summary>
public class SharedTaskPoolClassOwnedHandle : SharedTaskPoolClassHandle
{
	internal SharedTaskPoolClassOwnedHandle() : base(true)
	{
	}

	public SharedTaskPoolClassOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static SharedTaskPoolClassOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new SharedTaskPoolClassOwnedHandle(GLib.Functions.Memdup2(ptr, (UIntPtr)Marshal.SizeOf<SharedTaskPoolClassData>()));
	}

	/// <summary>
	/// Allocates a zeroed SharedTaskPoolClassData with the GLib allocator.
	/// </summary>
	public static SharedTaskPoolClassOwnedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<SharedTaskPoolClassData>());
		Marshal.StructureToPtr(new SharedTaskPoolClassData(), ptr, false);
		return new SharedTaskPoolClassOwnedHandle(ptr);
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
