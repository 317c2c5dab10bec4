using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native MetaTransformCopy and releases it on dispose.
/// </summary>
public class MetaTransformCopyOwnedHandle : MetaTransformCopyHandle
{
	internal MetaTransformCopyOwnedHandle() : base(true)
	{
	}

	public MetaTransformCopyOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static MetaTransformCopyOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new MetaTransformCopyOwnedHandle(GLib.Functions.Memdup2(ptr, (UIntPtr)Marshal.SizeOf<MetaTransformCopyData>()));
	}

	/// <summary>
	/// Allocates a zeroed MetaTransformCopyData with the GLib allocator.
	/// </summary>
	public static MetaTransformCopyOwnedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<MetaTransformCopyData>());
		Marshal.StructureToPtr(new MetaTransformCopyData(), ptr, false);
		return new MetaTransformCopyOwnedHandle(ptr);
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
