/*
 * Native forms of the GstPad callbacks: the function pointer types that the DllImport
 * declarations take and return, with the C argument types (pointers as IntPtr). The managed
 * forms are the delegates of the same name in Gst; the adapters (*Handler) convert between them.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool PadActivateFunction(IntPtr pad, IntPtr parent);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool PadActivateModeFunction(IntPtr pad, IntPtr parent, Gst.PadMode mode, bool active);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate Gst.FlowReturn PadChainFunction(IntPtr pad, IntPtr parent, IntPtr buffer);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate Gst.FlowReturn PadChainListFunction(IntPtr pad, IntPtr parent, IntPtr list);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate Gst.FlowReturn PadEventFullFunction(IntPtr pad, IntPtr parent, IntPtr @event);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool PadEventFunction(IntPtr pad, IntPtr parent, IntPtr @event);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool PadForwardFunction(IntPtr pad, IntPtr userData);

	/// <summary>
	/// buffer is the GstBuffer ** through which the function returns or fills a buffer.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate Gst.FlowReturn PadGetRangeFunction(IntPtr pad, IntPtr parent, ulong offset, uint length, IntPtr buffer);

	/// <summary>
	/// Returns a new GstIterator, owned by the caller.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate IntPtr PadIterIntLinkFunction(IntPtr pad, IntPtr parent);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate Gst.PadLinkReturn PadLinkFunction(IntPtr pad, IntPtr parent, IntPtr peer);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate Gst.PadProbeReturn PadProbeCallback(IntPtr pad, IntPtr info, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool PadQueryFunction(IntPtr pad, IntPtr parent, IntPtr query);

	/// <summary>
	/// @event is the GstEvent ** of the sticky event; the function may replace or clear it.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate bool PadStickyEventsForeachFunction(IntPtr pad, IntPtr @event, IntPtr userData);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void PadUnlinkFunction(IntPtr pad, IntPtr parent);
}
