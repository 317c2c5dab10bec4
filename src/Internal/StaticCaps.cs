/*
 * Declares native calls on static caps, passing the record as a SafeHandle so it stays alive for
 * each call.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_static_caps_*.
	/// </summary>
	public partial class StaticCaps {

		[DllImport("Gst", EntryPoint = "gst_static_caps_cleanup")]
		public static extern void Cleanup(Gst.Internal.StaticCapsHandle staticCaps);

		[DllImport("Gst", EntryPoint = "gst_static_caps_get")]
		public static extern Gst.Internal.CapsOwnedHandle Get(Gst.Internal.StaticCapsHandle staticCaps);

		[DllImport("Gst", EntryPoint = "gst_static_caps_get_type")]
		public static extern nuint GetGType();

	}
}
