using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstPluginFeature.
	/// </summary>
	public class PluginFeature {

		[DllImport ("Gst", EntryPoint = "gst_plugin_feature_get_type")]
		public static extern nuint GetGType ();
	}
}
