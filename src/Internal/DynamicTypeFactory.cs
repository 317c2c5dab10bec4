/*
 * Binds the two native dynamic type factory functions, and both return GType ids as nuint.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_dynamic_type_factory_*.
	/// </summary>
	public partial class DynamicTypeFactory {

		[DllImport("Gst", EntryPoint = "gst_dynamic_type_factory_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// factoryname must be non-null, as its handle type requires.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_dynamic_type_factory_load")]
		public static extern nuint Load(GLib.Internal.NonNullableUtf8StringHandle factoryname);

	}
}
