using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Raw P/Invoke entry points for GstClock.
	/// </summary>
	public class Clock {

		[DllImport ("Gst", EntryPoint = "gst_clock_get_type")]
		public static extern nuint GetGType ();
	}
}
