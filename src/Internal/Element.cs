using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstElement.
	/// </summary>
	public class Element {

		[DllImport ("Gst", EntryPoint = "gst_element_get_type")]
		public static extern nuint GetGType ();
	}
}
