/*
 * Native forms of the GstMiniObject callbacks: the function pointer types that the DllImport
 * declarations take and return, with the C argument types (pointers as IntPtr). The managed
 * forms are the delegates of the same name in Gst; the adapters (*Handler) convert between them.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate IntPtr MiniObjectCopyFunction(IntPtr obj);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool MiniObjectDisposeFunction(IntPtr obj);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void MiniObjectFreeFunction(IntPtr obj);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void MiniObjectNotify(IntPtr userData, IntPtr obj);
}
