/*
 * Declares native control source lookups that take the source as a raw IntPtr.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_control_source_*.
	/// </summary>
	public partial class ControlSource {

		[DllImport("Gst", EntryPoint = "gst_control_source_get_value")]
		public static extern bool ControlSourceGetValue(IntPtr self, Gst.ClockTime timestamp, out double value);

		/// <summary>
		/// values is passed as a reference to the first element. The array behind it must hold at
		/// least nValues doubles, filled at timestamp plus multiples of interval.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_control_source_get_value_array")]
		public static extern bool ControlSourceGetValueArray(IntPtr self, Gst.ClockTime timestamp, Gst.ClockTime interval, uint nValues, ref double values);

		[DllImport("Gst", EntryPoint = "gst_control_source_get_type")]
		public static extern nuint GetGType();

	}
}
