using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// A StaticCaps allocated from managed code with the GLib allocator and zero-initialised from a default StaticCapsData.
/// </summary>
public class StaticCapsManagedHandle : StaticCapsOwnedHandle
{
	private StaticCapsManagedHandle(IntPtr handle) : base(handle)
	{
	}

	public static StaticCapsManagedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<StaticCapsData>());
		Marshal.StructureToPtr(new StaticCapsData(), ptr, false);
		return new StaticCapsManagedHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		GLib.Functions.Free(handle);
		return true;
	}
}
