/*
 * Native forms of the debug log callbacks: the function pointer types that the DllImport
 * declarations take and return, with the C argument types (pointers as IntPtr). The managed
 * forms are the delegates of the same name in Gst; the adapters (*Handler) convert between them.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void DebugFuncPtr();

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void LogFunction(IntPtr category, Gst.DebugLevel level, GLib.Internal.NonNullableUtf8StringHandle file, GLib.Internal.NonNullableUtf8StringHandle function, int line, IntPtr @object, IntPtr message, IntPtr userData);
}
