using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native ControlBindingClass and releases it on dispose.
/// </summary>
public class ControlBindingClassOwnedHandle : ControlBindingClassHandle
{
	internal ControlBindingClassOwnedHandle() : base(true)
	{
	}

	public ControlBindingClassOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static ControlBindingClassOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new ControlBindingClassOwnedHandle(GLib.Functions.Memdup2(ptr, (UIntPtr)Marshal.SizeOf<ControlBindingClassData>()));
	}

	/// <summary>
	/// Allocates a zeroed ControlBindingClassData with the GLib allocator.
	/// </summary>
	public static ControlBindingClassOwnedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<ControlBindingClassData>());
		Marshal.StructureToPtr(new ControlBindingClassData(), ptr, false);
		return new ControlBindingClassOwnedHandle(ptr);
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
