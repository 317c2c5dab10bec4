/*
 * Exposes only the native GType lookup for the bitmask value type.
 */
namespace Gst.Internal {
	using System;
	using GLib;
	using GObject;
	using System.Runtime.InteropServices;
	
	public class Bitmask {
		[DllImport("Gst", EntryPoint = "gst_bitmask_get_type")]
		public static extern nuint GetGType();
	}
}
