/*
 * Declares raw bindings to GStreamer's device provider factory functions in the Gst library. Each
 * method calls its native export directly. The handle types on parameters and results decide
 * whether a returned string, array or list is freed through the returned handle.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_device_provider_factory_*.
	/// </summary>
	public partial class DeviceProviderFactory {

		/// <summary>
		/// Factory pointers come back as plain IntPtr, so no handle releases them.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_device_provider_factory_find")]
		[Version("1.4")]
		public static extern IntPtr Find(GLib.Internal.NonNullableUtf8StringHandle name);

		[DllImport("Gst", EntryPoint = "gst_device_provider_factory_get")]
		[Version("1.4")]
		public static extern IntPtr Get(IntPtr factory);

		[DllImport("Gst", EntryPoint = "gst_device_provider_factory_get_by_name")]
		[Version("1.4")]
		public static extern IntPtr GetByName(GLib.Internal.NonNullableUtf8StringHandle factoryname);

		[DllImport("Gst", EntryPoint = "gst_device_provider_factory_get_device_provider_type")]
		[Version("1.4")]
		public static extern nuint GetDeviceProviderType(IntPtr factory);

		[DllImport("Gst", EntryPoint = "gst_device_provider_factory_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// The result may be null, and its unowned handle does not free the string.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_device_provider_factory_get_metadata")]
		[Version("1.4")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetMetadata(IntPtr factory, GLib.Internal.NonNullableUtf8StringHandle key);

		[DllImport("Gst", EntryPoint = "gst_device_provider_factory_get_metadata_keys")]
		[Version("1.4")]
		public static extern GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle GetMetadataKeys(IntPtr factory);

		/// <summary>
		/// classes may be null here; HasClassesv takes the same input as a null-terminated array
		/// instead.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_device_provider_factory_has_classes")]
		[Version("1.4")]
		public static extern bool HasClasses(IntPtr factory, GLib.Internal.NullableUtf8StringHandle classes);

		[DllImport("Gst", EntryPoint = "gst_device_provider_factory_has_classesv")]
		[Version("1.4")]
		public static extern bool HasClassesv(IntPtr factory, GLib.Internal.Utf8StringArrayNullTerminatedHandle classes);

		/// <summary>
		/// The returned list is wrapped in an owned handle, unlike the raw IntPtr results above.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_device_provider_factory_list_get_device_providers")]
		[Version("1.4")]
		public static extern GLib.Internal.ListOwnedHandle ListGetDeviceProviders(Gst.Rank minrank);

	}
}
