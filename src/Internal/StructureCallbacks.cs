/*
 * Native forms of the GstStructure callbacks (the IdStr forms from 1.26): the function pointer types that the DllImport
 * declarations take and return, with the C argument types (pointers as IntPtr). The managed
 * forms are the delegates of the same name in Gst; the adapters (*Handler) convert between them.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool StructureFilterMapFunc(GLib.Quark fieldId, IntPtr value, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool StructureFilterMapIdStrFunc(IntPtr fieldname, IntPtr value, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool StructureForeachFunc(GLib.Quark fieldId, IntPtr value, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool StructureForeachIdStrFunc(IntPtr fieldname, IntPtr value, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool StructureMapFunc(GLib.Quark fieldId, IntPtr value, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool StructureMapIdStrFunc(IntPtr fieldname, IntPtr value, IntPtr userData);
}
