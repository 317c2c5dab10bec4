/*
 * Native forms of the GstMemory (allocator) callbacks: the function pointer types that the DllImport
 * declarations take and return, with the C argument types (pointers as IntPtr). The managed
 * forms are the delegates of the same name in Gst; the adapters (*Handler) convert between them.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool MemoryIsSpanFunction(IntPtr mem1, IntPtr mem2, ref nuint offset);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate IntPtr MemoryMapFullFunction(IntPtr mem, IntPtr info, nuint maxsize);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate IntPtr MemoryMapFunction(IntPtr mem, nuint maxsize, Gst.MapFlags flags);

	/// <summary>
	/// offset and size are gssize values.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate IntPtr MemoryShareFunction(IntPtr mem, IntPtr offset, IntPtr size);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void MemoryUnmapFullFunction(IntPtr mem, IntPtr info);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void MemoryUnmapFunction(IntPtr mem);
}
