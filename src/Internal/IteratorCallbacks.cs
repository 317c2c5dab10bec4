/*
 * Native forms of the GstIterator callbacks: the function pointer types that the DllImport
 * declarations take and return, with the C argument types (pointers as IntPtr). The managed
 * forms are the delegates of the same name in Gst; the adapters (*Handler) convert between them.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void IteratorCopyFunction(IntPtr it, IntPtr copy);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool IteratorFoldFunction(IntPtr item, IntPtr ret, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void IteratorForeachFunction(IntPtr item, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void IteratorFreeFunction(IntPtr it);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate Gst.IteratorItem IteratorItemFunction(IntPtr it, IntPtr item);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate Gst.Internal.IteratorResult IteratorNextFunction(IntPtr it, IntPtr result);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void IteratorResyncFunction(IntPtr it);
}
