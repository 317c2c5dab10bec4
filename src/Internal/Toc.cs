using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstToc.
	/// </summary>
	public class Toc {

		[DllImport ("Gst", EntryPoint = "gst_toc_get_type")]
		public static extern nuint GetGType ();
	}
}
