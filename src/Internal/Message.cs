using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstMessage.
	/// </summary>
	public class Message {

		[DllImport ("Gst", EntryPoint = "gst_message_get_type")]
		public static extern nuint GetGType ();
	}
}
