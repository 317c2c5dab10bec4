using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// A Structure allocated from managed code with the GLib allocator and zero-initialised from a default StructureData.
/// </summary>
public class StructureManagedHandle : StructureOwnedHandle
{
	private StructureManagedHandle(IntPtr handle) : base(handle)
	{
	}

	public static StructureManagedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<StructureData>());
		Marshal.StructureToPtr(new StructureData(), ptr, false);
		return new StructureManagedHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		GLib.Functions.Free(handle);
		return true;
	}
}
