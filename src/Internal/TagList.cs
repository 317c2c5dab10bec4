using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstTagList.
	/// </summary>
	public class TagList {

		[DllImport ("Gst", EntryPoint = "gst_tag_list_get_type")]
		public static extern nuint GetGType ();
	}
}
