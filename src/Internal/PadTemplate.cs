using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstPadTemplate.
	/// </summary>
	public class PadTemplate {

		[DllImport ("Gst", EntryPoint = "gst_pad_template_get_type")]
		public static extern nuint GetGType ();
	}
}
