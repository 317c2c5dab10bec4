using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstProxyPad.
	/// </summary>
	public class ProxyPad {

		[DllImport ("Gst", EntryPoint = "gst_proxy_pad_get_type")]
		public static extern nuint GetGType ();
	}
}
