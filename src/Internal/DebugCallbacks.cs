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

	/// <summary>
	/// file and function are the const gchar * strings of the log call. They are plain pointers
	/// because the runtime cannot hand a SafeHandle (such as a string handle) to managed code in a
	/// call that comes from native code.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void LogFunction(IntPtr category, Gst.DebugLevel level, IntPtr file, IntPtr function, int line, IntPtr @object, IntPtr message, IntPtr userData);
}
