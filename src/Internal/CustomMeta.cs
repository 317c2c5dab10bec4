/*
 * Declares native accessors for custom buffer metadata.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_custom_meta_*.
	/// </summary>
	public partial class CustomMeta {

		/// <summary>
		/// The structure stays with the meta; copy it to keep it after the meta is gone.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_custom_meta_get_structure")]
		[Version("1.20")]
		public static extern Gst.Internal.StructureUnownedHandle GetStructure(Gst.Internal.CustomMetaHandle meta);

		/// <summary>
		/// True when the meta was registered under name.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_custom_meta_has_name")]
		[Version("1.20")]
		public static extern bool HasName(Gst.Internal.CustomMetaHandle meta, GLib.Internal.NonNullableUtf8StringHandle name);

	}
}
