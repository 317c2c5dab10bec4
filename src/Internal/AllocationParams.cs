/*
 * Binds native Gst functions: New returns an owned handle to fresh params; GetGType gives the type
 * the handle classes use to copy and free.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstAllocationParams.
	/// </summary>
	public class AllocationParams {

		[DllImport ("Gst", EntryPoint = "gst_allocation_params_new")]
		[Version ("1.20")]
		public static extern AllocationParamsOwnedHandle New ();

		[DllImport ("Gst", EntryPoint = "gst_allocation_params_get_type")]
		public static extern nuint GetGType ();
	}
}
