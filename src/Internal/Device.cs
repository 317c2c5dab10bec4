using System;
using System.Runtime.InteropServices;
#nullable disable
// ReSharper disable InconsistentNaming

namespace Gst.Internal
{
    /// <summary>
    /// The #GstDevice object provides a way to expose device probing and
    /// dynamic source or sink element creation to application and plugin code.
    /// 
    /// #GstDevice instances are normally exposed by #GstDeviceProvider<!-- -->s
    /// and are collected and managed by #GstDeviceMonitor<!-- -->s.
    /// 
    /// A #GstDevice can create an element that supports the device
    /// via gst_device_create_element().
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Get the GType this object maps to
        /// </summary>
        [DllImport ("Gst", EntryPoint = "gst_device_get_type")]
        public static extern nuint GetGType();

        /// <summary>
        /// Creates the element with all of the required parameters set to use
        /// this device.
        /// </summary>
        /// <param name="device">the device to create the element for</param>
        /// <param name="name">the name for the returned element, or #NULL to generate a name.</param>
        /// <returns>new #GstElement</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_create_element")]
        [Version ("1.4")]
        public static extern nint CreateElement(IntPtr device, GLib.Internal.NullableUtf8StringHandle name);

        /// <summary>
        /// Gets the capabilities this  @device supports.
        ///
        /// MT safe.
        /// </summary>
        /// <param name="device">a #GstDevice</param>
        /// <returns>a #GstCaps owned by the caller</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_get_caps")]
        [Version ("1.4")]
        public static extern CapsOwnedHandle GetCaps(IntPtr device);

        /// <summary>
        /// Gets the "class" of a #GstDevice
        /// </summary>
        /// <param name="device">The #GstDevice to get the class of.</param>
        /// <returns>
        /// The "class" of @device.
        /// </returns>
        [DllImport ("Gst", EntryPoint = "gst_device_get_device_class")]
        [Version ("1.4")]
        public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetDeviceClass(IntPtr device);

        /// <summary>
        /// Gets the user-friendly name of the @device.
        /// </summary>
        /// <param name="device">a #GstDevice</param>
        /// <returns>The device name. Free with g_free() after use.</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_get_display_name")]
        [Version ("1.4")]
        public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle GetDisplayName(IntPtr device);

        /// <summary>
        /// Gets the extra properties of a #GstDevice. The returned #GstStructure
        /// can contain arbitrary amounts of extra information about this device, as
        /// provided by the device provider.
        ///
        /// MT safe.
        /// </summary>
        /// <param name="device">a #GstDevice</param>
        /// <returns>extra properties or NULL when there are no extra properties</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_get_properties")]
        [Version ("1.6")]
        public static extern StructureOwnedHandle GetProperties(IntPtr device);

        /// <summary>
        /// Check if @device matches all of the given @classes
        /// </summary>
        /// <param name="device">a #GstDevice</param>
        /// <param name="classes">a "/" -separated list of device classes to match</param>
        /// <returns>#TRUE if @device matches</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_has_classes")]
        [Version ("1.4")]
        public static extern bool HasClasses(IntPtr device, GLib.Internal.NonNullableUtf8StringHandle classes);

        /// <summary>
        /// Check if @device matches all of the given @classes
        /// </summary>
        /// <param name="device">a #GstDevice</param>
        /// <param name="classes">array of device classes to try to match,
        /// terminated by NULL</param>
        /// <returns>#TRUE if @device matches</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_has_classesv")]
        [Version ("1.4")]
        public static extern bool HasClassesv(IntPtr device, GLib.Internal.Utf8StringArrayNullTerminatedHandle classes);

        /// <summary>
        /// Tries to reconfigure an existing element to use the device.
        /// If this function fails, then one must destroy the element and
        /// create a new one using gst_device_create_element().
        /// </summary>
        /// <param name="device">the device to create the element for</param>
        /// <param name="element">the element to reconfigure.</param>
        /// <returns>#TRUE if the element could be reconfigured to use this device,
        /// #FALSE otherwise.</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_reconfigure_element")]
        [Version ("1.4")]
        public static extern bool ReconfigureElement(IntPtr device, IntPtr element);
    }
}
