using System;
using System.Runtime.InteropServices;
#nullable disable
// ReSharper disable InconsistentNaming

namespace Gst.Internal
{
    /// <summary>
    /// These are bindings for metadata on the provider class structure. The klass argument is
    /// passed as a handle rather than a raw pointer.
    /// </summary>
    public class DeviceProviderClass
    {
        /// <summary>
        /// Adds metadata in the class structure
        /// </summary>
        /// <param name="klass">Class to set metadata for</param>
        /// <param name="key">the key to set</param>
        /// <param name="value">the value to set</param>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_class_add_metadata")]
        [Version ("1.4")]
        public static extern void AddMetadata(DeviceProviderClassHandle klass, GLib.Internal.NonNullableUtf8StringHandle key, GLib.Internal.NonNullableUtf8StringHandle value);

        /// <summary>
        /// Make a static copy of the given metadata and add it to the class.
        /// </summary>
        /// <param name="klass">Class to set metadata for</param>
        /// <param name="key">the key to set</param>
        /// <param name="value">the value to set</param>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_class_add_static_metadata")]
        [Version ("1.4")]
        public static extern void AddStaticMetadata(DeviceProviderClassHandle klass, GLib.Internal.NonNullableUtf8StringHandle key, GLib.Internal.NonNullableUtf8StringHandle value);

        /// <summary>
        /// Get metadata with @key in @klass.
        /// </summary>
        /// <param name="klass">class to get metadata for</param>
        /// <param name="key">the key to get</param>
        /// <returns>the metadata for @key.</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_class_get_metadata")]
        [Version ("1.4")]
        public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetMetadata(DeviceProviderClassHandle klass, GLib.Internal.NonNullableUtf8StringHandle key);

        /// <summary>
        /// Sets the detailed information for a DeviceProviderClass.
        /// </summary>
        /// <param name="klass">class to set metadata for</param>
        /// <param name="longname">The long English name of the device provider</param>
        /// <param name="classification">String describing the type of device provider, as an unordered list
        ///               separated with slashes ('/'). E.g: "Source/File"</param>
        /// <param name="description">Sentence describing the purpose of the device provider</param>
        /// <param name="author">Name and contact details of the author(s). Use \n to separate multiple
        ///               author details.</param>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_class_set_metadata")]
        [Version ("1.4")]
        public static extern void SetMetadata(DeviceProviderClassHandle klass, GLib.Internal.NonNullableUtf8StringHandle longname, GLib.Internal.NonNullableUtf8StringHandle classification, GLib.Internal.NonNullableUtf8StringHandle description, GLib.Internal.NonNullableUtf8StringHandle author);

        /// <summary>
        /// Sets the detailed information for a DeviceProviderClass.
        /// </summary>
        /// <param name="klass">class to set metadata for</param>
        /// <param name="longname">The long English name of the device provider</param>
        /// <param name="classification">String describing the type of device provider, as an unordered list
        ///               separated with slashes ('/'). E.g: "Source/File"</param>
        /// <param name="description">Sentence describing the purpose of the element</param>
        /// <param name="author">Name and contact details of the author(s). Use \n to separate multiple
        ///               author details.</param>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_class_set_static_metadata")]
        [Version ("1.4")]
        public static extern void SetStaticMetadata(DeviceProviderClassHandle klass, GLib.Internal.NonNullableUtf8StringHandle longname, GLib.Internal.NonNullableUtf8StringHandle classification, GLib.Internal.NonNullableUtf8StringHandle description, GLib.Internal.NonNullableUtf8StringHandle author);
    }
}
