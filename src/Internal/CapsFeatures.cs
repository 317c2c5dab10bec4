using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstCapsFeatures.
	/// </summary>
	public class CapsFeatures {

		[DllImport ("Gst", EntryPoint = "gst_caps_features_get_type")]
		public static extern nuint GetGType ();
	}
}
