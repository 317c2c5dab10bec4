using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstPlugin.
	/// </summary>
	public class Plugin {

		[DllImport ("Gst", EntryPoint = "gst_plugin_get_type")]
		public static extern nuint GetGType ();
	}
}
