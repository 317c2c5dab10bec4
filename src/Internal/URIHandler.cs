/*
 * Binds the native GStreamer URI handler interface through static calls on a raw handler pointer.
 * The calls read the supported protocols, the URI type and the current URI, and set a new URI.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_uri_handler_*.
	/// </summary>
	public partial class URIHandler {

		[DllImport("Gst", EntryPoint = "gst_uri_handler_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gst", EntryPoint = "gst_uri_handler_get_protocols")]
		public static extern GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle GetProtocols(IntPtr handler);

		[DllImport("Gst", EntryPoint = "gst_uri_handler_get_uri")]
		public static extern GLib.Internal.NullableUtf8StringOwnedHandle GetUri(IntPtr handler);

		[DllImport("Gst", EntryPoint = "gst_uri_handler_get_uri_type")]
		public static extern Gst.URIType GetUriType(IntPtr handler);

		/// <summary>
		/// A false result means the URI was rejected, and the native error then comes back through
		/// the out handle.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_uri_handler_set_uri")]
		public static extern bool SetUri(IntPtr handler, GLib.Internal.NonNullableUtf8StringHandle uri, out GLib.Internal.ErrorOwnedHandle error);

	}
}
