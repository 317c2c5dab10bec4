using System;
using System.Runtime.InteropServices;
#nullable disable
// ReSharper disable InconsistentNaming

namespace Gst.Internal
{
    /// <summary>
    /// Applications should create a #GstDeviceMonitor when they want
    /// to probe, list and monitor devices of a specific type. The
    /// #GstDeviceMonitor will create the appropriate
    /// #GstDeviceProvider objects and manage them. It will then post
    /// messages on its #GstBus for devices that have been added and
    /// removed.
    /// Since #GstDeviceMonitor support dynamic devices, the set of devices can
    /// change at any time. New devices can appear and old devices can disappear.
    /// This will cause the monitor to send messages on its bus that can be
    /// used to react to the change in devices.
    /// #GstDeviceMonitor is used to monitor the availability of devices
    /// </summary>
    /// <remarks>
    /// The device monitor will monitor all devices matching the filters that
    /// the application has set.
    /// </remarks>
    public class DeviceMonitor
    {
        /// <summary>
        /// Get the GType this object maps to
        /// </summary>
        [DllImport ("Gst", EntryPoint = "gst_device_monitor_get_type")]
        public static extern nuint GetGType();

        /// <summary>
        /// Adds a filter for which #GstDevice<!-- -->s will be monitored, any
        /// device that matches all these classes and the @caps will be
        /// returned.
        ///
        /// If this function is called after the @monitor has been started, a
        /// #GST_MESSAGE_DEVICE_ADDED or #GST_MESSAGE_DEVICE_REMOVED message might
        /// be posted on the bus when the list of devices changes.
        ///
        /// If @classes isn’t specified then all devices will be gathered from
        /// @monitor, if @caps is not specified then filtering will not be
        /// performed based on #GstCaps.
        /// </summary>
        /// <param name="monitor">a #GstDeviceMonitor</param>
        /// <param name="classes">device classes to use as filter</param>
        /// <param name="caps">the #GstCaps to filter</param>
        /// <returns>the ID of a new filter or 0 when there was an error.
        /// The ID can be used to remove the filter later on</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_monitor_add_filter")]
        [Version ("1.4")]
        public static extern uint AddFilter(IntPtr monitor, GLib.Internal.NullableUtf8StringHandle classes, CapsHandle caps);

        /// <summary>
        /// Get the #GstBus of @monitor. This bus can be used to register for the
        /// #GstMessage<!-- -->s of #GstDevice.
        /// </summary>
        /// <param name="monitor">a #GstDeviceMonitor</param>
        /// <returns>a #GstBus</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_monitor_get_bus")]
        [Version ("1.4")]
        public static extern nint GetBus(IntPtr monitor);

        /// <summary>
        /// Gets a list of devices from all of the relevant monitors. This may actually
        /// probe the hardware if the monitor is not currently started.
        /// </summary>
        /// <param name="monitor">a #GstDeviceMonitor</param>
        /// <returns>
        /// a newly allocated #GList of
        /// #GstDevices
        /// </returns>
        [DllImport ("Gst", EntryPoint = "gst_device_monitor_get_devices")]
        [Version ("1.4")]
        public static extern GLib.Internal.ListOwnedHandle GetDevices(IntPtr monitor);

        /// <summary>
        /// Get a list of the device providers this monitor has selected.
        ///
        /// This may return #NULL if no matching providers could be found.
        /// </summary>
        /// <param name="monitor">A #GstDeviceMonitor</param>
        /// <returns>A list of providers this #GstDeviceMonitor has
        /// selected.</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_monitor_get_providers")]
        [Version ("1.6")]
        public static extern GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle GetProviders(IntPtr monitor);

        /// <summary>
        /// Returns %TRUE if device monitor will show all devices, including devices which have been hidden.
        /// </summary>
        /// <param name="monitor">a #GstDeviceMonitor</param>
        /// <returns>%TRUE if device monitor will show all devices, including devices which have been hidden.</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_monitor_get_show_all_devices")]
        [Version ("1.6")]
        public static extern bool GetShowAllDevices(IntPtr monitor);

        /// <summary>
        /// Removes the filter with the given ID, as returned by
        /// gst_device_monitor_add_filter().
        /// </summary>
        /// <param name="monitor">a #GstDeviceMonitor</param>
        /// <param name="filterId">the id of the filter</param>
        /// <returns>
        /// #TRUE when the filter existed and 
        /// could be removed
        /// </returns>
        [DllImport ("Gst", EntryPoint = "gst_device_monitor_remove_filter")]
        [Version ("1.4")]
        public static extern bool RemoveFilter(IntPtr monitor, uint filterId);

        /// <summary>
        /// Sets whether @monitor should show all devices, including hidden devices.
        /// </summary>
        /// <param name="monitor">a #GstDeviceMonitor</param>
        /// <param name="showAll">whether to show all devices, including hidden ones.</param>
        [DllImport ("Gst", EntryPoint = "gst_device_monitor_set_show_all_devices")]
        [Version ("1.6")]
        public static extern void SetShowAllDevices(IntPtr monitor, bool showAll);

        /// <summary>
        /// Starts monitoring the devices, once this has succeeded, the
        /// #GST_MESSAGE_DEVICE_ADDED and #GST_MESSAGE_DEVICE_REMOVED messages
        /// will be emitted on the bus when the list of devices changes.
        /// </summary>
        /// <param name="monitor">a #GstDeviceMonitor</param>
        /// <returns>
        /// #TRUE if the device monitoring could be started
        /// </returns>
        [DllImport ("Gst", EntryPoint = "gst_device_monitor_start")]
        [Version ("1.4")]
        public static extern bool Start(IntPtr monitor);

        /// <summary>
        /// Stops monitoring the devices.
        /// </summary>
        /// <param name="monitor">a #GstDeviceMonitor</param>
        [DllImport ("Gst", EntryPoint = "gst_device_monitor_stop")]
        [Version ("1.4")]
        public static extern void Stop(IntPtr monitor);

        /// <summary>
        /// Create a new #GstDeviceMonitor
        /// </summary>
        /// <returns>the new monitor</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_monitor_new")]
        [Version ("1.4")]
        public static extern nint New();
    }
}
