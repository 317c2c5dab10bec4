using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// A Query allocated from managed code with the GLib allocator and zero-initialised from a default QueryData.
/// </summary>
public class QueryManagedHandle : QueryOwnedHandle
{
	private QueryManagedHandle(IntPtr handle) : base(handle)
	{
	}

	public static QueryManagedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<QueryData>());
		Marshal.StructureToPtr(new QueryData(), ptr, false);
		return new QueryManagedHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		GLib.Functions.Free(handle);
		return true;
	}
}
