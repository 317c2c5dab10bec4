using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native URIHandlerInterface and releases it on dispose.
/// </summary>
public class URIHandlerInterfaceOwnedHandle : URIHandlerInterfaceHandle
{
	internal URIHandlerInterfaceOwnedHandle() : base(true)
	{
	}

	public URIHandlerInterfaceOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static URIHandlerInterfaceOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new URIHandlerInterfaceOwnedHandle(GLib.Functions.Memdup2(ptr, (UIntPtr)Marshal.SizeOf<URIHandlerInterfaceData>()));
	}

	/// <summary>
	/// Allocates a zeroed URIHandlerInterfaceData with the GLib allocator.
	/// </summary>
	public static URIHandlerInterfaceOwnedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<URIHandlerInterfaceData>());
		Marshal.StructureToPtr(new URIHandlerInterfaceData(), ptr, false);
		return new URIHandlerInterfaceOwnedHandle(ptr);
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
