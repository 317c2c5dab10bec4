/*
 * Native forms of the GstMeta callbacks: the function pointer types that the DllImport
 * declarations take and return, with the C argument types (pointers as IntPtr). The managed
 * forms are the delegates of the same name in Gst; the adapters (*Handler) convert between them.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void MetaClearFunction(IntPtr buffer, IntPtr meta);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void MetaFreeFunction(IntPtr meta, IntPtr buffer);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool MetaInitFunction(IntPtr meta, IntPtr @params, IntPtr buffer);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool MetaTransformFunction(IntPtr transbuf, IntPtr meta, IntPtr buffer, GLib.Quark type, IntPtr data);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool CustomMetaTransformFunction(IntPtr transbuf, IntPtr meta, IntPtr buffer, GLib.Quark type, IntPtr data, IntPtr userData);

	/// <summary>
	/// GstAllocationMetaParamsAggregator (1.26): aggregates the allocation meta parameters params0
	/// and params1 into a new GstStructure returned through aggregatedParams (GstStructure **).
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool AllocationMetaParamsAggregator(out IntPtr aggregatedParams, IntPtr params0, IntPtr params1);

	/// <summary>
	/// meta is the GstMeta ** that the function may clear to remove the meta.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool BufferForeachMetaFunc(nint buffer, out nint meta, nint userData);
}
