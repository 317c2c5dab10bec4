using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native ValueTable and releases it on dispose.
/// </summary>
public class ValueTableOwnedHandle : ValueTableHandle
{
	internal ValueTableOwnedHandle() : base(true)
	{
	}

	public ValueTableOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static ValueTableOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new ValueTableOwnedHandle(GLib.Functions.Memdup2(ptr, (UIntPtr)Marshal.SizeOf<ValueTableData>()));
	}

	/// <summary>
	/// Allocates a zeroed ValueTableData with the GLib allocator.
	/// </summary>
	public static ValueTableOwnedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<ValueTableData>());
		Marshal.StructureToPtr(new ValueTableData(), ptr, false);
		return new ValueTableOwnedHandle(ptr);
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
