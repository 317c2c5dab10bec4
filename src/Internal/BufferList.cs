using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstBufferList.
	/// </summary>
	public class BufferList {

		[DllImport ("Gst", EntryPoint = "gst_buffer_list_get_type")]
		public static extern nuint GetGType ();
	}
}
