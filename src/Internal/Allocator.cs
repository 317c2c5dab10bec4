using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstAllocator.
	/// </summary>
	public class Allocator {

		[DllImport ("Gst", EntryPoint = "gst_allocator_get_type")]
		public static extern nuint GetGType ();
	}
}
