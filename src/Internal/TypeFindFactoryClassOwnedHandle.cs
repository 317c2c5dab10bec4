using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native TypeFindFactoryClass and releases it on dispose.
/// </summary>
public class TypeFindFactoryClassOwnedHandle : TypeFindFactoryClassHandle
{
	internal TypeFindFactoryClassOwnedHandle() : base(true)
	{
	}

	public TypeFindFactoryClassOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static TypeFindFactoryClassOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new TypeFindFactoryClassOwnedHandle(GLib.Functions.Memdup2(ptr, (UIntPtr)Marshal.SizeOf<TypeFindFactoryClassData>()));
	}

	/// <summary>
	/// Allocates a zeroed TypeFindFactoryClassData with the GLib allocator.
	/// </summary>
	public static TypeFindFactoryClassOwnedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<TypeFindFactoryClassData>());
		Marshal.StructureToPtr(new TypeFindFactoryClassData(), ptr, false);
		return new TypeFindFactoryClassOwnedHandle(ptr);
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
