/*
 * Mirrors the GstObjectClass layout field by field so class structures can be read and written
 * through marshaling.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	/// <summary>
	/// Layout of GstObjectClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ObjectClassData
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void DeepNotifyCallback(IntPtr @object, IntPtr orig, IntPtr pspec);

		public GObject.Internal.InitiallyUnownedClassData ParentClass;
		public IntPtr PathStringSeparator;
		public DeepNotifyCallback DeepNotify;
		/// <summary>
		/// The reserved pointers keep the structure size equal to the native class.
		/// </summary>
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}
}
