/*
 * Declares native control binding calls. The binding is passed as a raw IntPtr, so the caller must
 * keep the object alive for each call.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_control_binding_*.
	/// </summary>
	public partial class ControlBinding {

		[DllImport("Gst", EntryPoint = "gst_control_binding_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Fills values with nValues samples starting at timestamp and spaced interval apart; false
		/// means no values were produced.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_control_binding_get_g_value_array")]
		public static extern bool GetGValueArray(IntPtr binding, Gst.ClockTime timestamp, Gst.ClockTime interval, uint nValues, GObject.Internal.ValueArray2Handle values);

		/// <summary>
		/// The returned GValue is owned by the returned handle.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_control_binding_get_value")]
		public static extern GObject.Internal.ValueOwnedHandle GetValue(IntPtr binding, Gst.ClockTime timestamp);

		[DllImport("Gst", EntryPoint = "gst_control_binding_is_disabled")]
		public static extern bool IsDisabled(IntPtr binding);

		[DllImport("Gst", EntryPoint = "gst_control_binding_set_disabled")]
		public static extern void SetDisabled(IntPtr binding, bool disabled);

		[DllImport("Gst", EntryPoint = "gst_control_binding_sync_values")]
		public static extern bool SyncValues(IntPtr binding, IntPtr @object, Gst.ClockTime timestamp, Gst.ClockTime lastSync);

	}
}
