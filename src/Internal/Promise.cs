using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstPromise.
	/// </summary>
	public class Promise {

		[DllImport ("Gst", EntryPoint = "gst_promise_get_type")]
		public static extern nuint GetGType ();
	}
}
