/*
 * Native forms of the GstTask and GstTaskPool callbacks: the function pointer types that the DllImport
 * declarations take and return, with the C argument types (pointers as IntPtr). The managed
 * forms are the delegates of the same name in Gst; the adapters (*Handler) convert between them.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void TaskFunction(IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void TaskPoolFunction(IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void TaskThreadFunc(IntPtr task, IntPtr thread, IntPtr userData);
}
