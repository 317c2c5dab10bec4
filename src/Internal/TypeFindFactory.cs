/*
 * Declares raw bindings to the native GStreamer type-find factory functions. Each function takes
 * the factory as a bare pointer. GetList yields the registered factories. Each factory can report
 * its caps and extensions, and can run its type-find function against a find handle.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_type_find_factory_*.
	/// </summary>
	public partial class TypeFindFactory {

		[DllImport("Gst", EntryPoint = "gst_type_find_factory_call_function")]
		public static extern void CallFunction(IntPtr factory, Gst.Internal.TypeFindHandle find);

		[DllImport("Gst", EntryPoint = "gst_type_find_factory_get_caps")]
		public static extern Gst.Internal.CapsUnownedHandle GetCaps(IntPtr factory);

		[DllImport("Gst", EntryPoint = "gst_type_find_factory_get_extensions")]
		public static extern GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle GetExtensions(IntPtr factory);

		[DllImport("Gst", EntryPoint = "gst_type_find_factory_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gst", EntryPoint = "gst_type_find_factory_get_list")]
		public static extern GLib.Internal.ListOwnedHandle GetList();

		/// <summary>
		/// The default bool marshalling reads a 4-byte value, which fits the native gboolean
		/// result.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_type_find_factory_has_function")]
		public static extern bool HasFunction(IntPtr factory);

	}
}
