/*
 * Declares the raw native entry points of the system clock: its GType lookup, obtaining the clock,
 * and replacing the default clock, with arguments and results kept as raw pointers.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_system_clock_*.
	/// </summary>
	public partial class SystemClock {

		[DllImport("Gst", EntryPoint = "gst_system_clock_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gst", EntryPoint = "gst_system_clock_obtain")]
		public static extern IntPtr Obtain();

		[DllImport("Gst", EntryPoint = "gst_system_clock_set_default")]
		[Version("1.4")]
		public static extern void SetDefault(IntPtr newClock);

	}
}
