using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstTask.
	/// </summary>
	public class Task {

		[DllImport ("Gst", EntryPoint = "gst_task_get_type")]
		public static extern nuint GetGType ();
	}
}
