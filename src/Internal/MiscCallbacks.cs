/*
 * Native forms of the clock, registry, type-find and main-loop callbacks: the function pointer types that the DllImport
 * declarations take and return, with the C argument types (pointers as IntPtr). The managed
 * forms are the delegates of the same name in Gst; the adapters (*Handler) convert between them.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool ClockCallback(IntPtr clock, Gst.ClockTime time, IntPtr id, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool PluginFeatureFilter(IntPtr feature, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool PluginFilter(IntPtr plugin, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void TypeFindFunction(IntPtr find, IntPtr userData);

	/// <summary>
	/// argv is the char ** array of argc program arguments.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate int MainFunc(int argc, IntPtr argv, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate int MainFuncSimple(IntPtr userData);
}
