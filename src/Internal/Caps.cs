using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstCaps.
	/// </summary>
	public class Caps {

		[DllImport ("Gst", EntryPoint = "gst_caps_get_type")]
		public static extern nuint GetGType ();

		/// <summary>
		/// Returns a newly allocated string that gst_caps_from_string() converts back to equal caps.
		/// </summary>
		[DllImport ("Gst", EntryPoint = "gst_caps_to_string")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle ToString (CapsHandle caps);
	}
}
