using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstBus.
	/// </summary>
	public class Bus {

		[DllImport ("Gst", EntryPoint = "gst_bus_get_type")]
		public static extern nuint GetGType ();
	}
}
