using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native StreamClass and releases it on dispose.
/// </summary>
public class StreamClassOwnedHandle : StreamClassHandle
{
	internal StreamClassOwnedHandle() : base(true)
	{
	}

	public StreamClassOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static StreamClassOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new StreamClassOwnedHandle(GLib.Functions.Memdup2(ptr, (UIntPtr)Marshal.SizeOf<StreamClassData>()));
	}

	/// <summary>
	/// Allocates a zeroed StreamClassData with the GLib allocator.
	/// </summary>
	public static StreamClassOwnedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<StreamClassData>());
		Marshal.StructureToPtr(new StreamClassData(), ptr, false);
		return new StreamClassOwnedHandle(ptr);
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
