using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstMemory.
	/// </summary>
	public class Memory {

		[DllImport ("Gst", EntryPoint = "gst_memory_get_type")]
		public static extern nuint GetGType ();
	}
}
