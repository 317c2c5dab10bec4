/*
 * Native forms of the GstCaps callbacks: the function pointer types that the DllImport
 * declarations take and return, with the C argument types (pointers as IntPtr). The managed
 * forms are the delegates of the same name in Gst; the adapters (*Handler) convert between them.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool CapsFilterMapFunc(IntPtr features, IntPtr structure, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool CapsForeachFunc(IntPtr features, IntPtr structure, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool CapsMapFunc(IntPtr features, IntPtr structure, IntPtr userData);
}
