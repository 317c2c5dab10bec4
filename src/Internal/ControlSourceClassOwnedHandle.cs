using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native ControlSourceClass and releases it on dispose.
/// </summary>
public class ControlSourceClassOwnedHandle : ControlSourceClassHandle
{
	internal ControlSourceClassOwnedHandle() : base(true)
	{
	}

	public ControlSourceClassOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static ControlSourceClassOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new ControlSourceClassOwnedHandle(GLib.Functions.Memdup2(ptr, (UIntPtr)Marshal.SizeOf<ControlSourceClassData>()));
	}

	/// <summary>
	/// Allocates a zeroed ControlSourceClassData with the GLib allocator.
	/// </summary>
	public static ControlSourceClassOwnedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<ControlSourceClassData>());
		Marshal.StructureToPtr(new ControlSourceClassData(), ptr, false);
		return new ControlSourceClassOwnedHandle(ptr);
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
