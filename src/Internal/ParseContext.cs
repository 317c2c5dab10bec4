using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstParseContext.
	/// </summary>
	public class ParseContext {

		[DllImport ("Gst", EntryPoint = "gst_parse_context_get_type")]
		public static extern nuint GetGType ();
	}
}
