using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstBufferPool.
	/// </summary>
	public class BufferPool {

		[DllImport ("Gst", EntryPoint = "gst_buffer_pool_get_type")]
		public static extern nuint GetGType ();
	}
}
