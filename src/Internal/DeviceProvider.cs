using System;
using System.Runtime.InteropServices;
#nullable disable
// ReSharper disable InconsistentNaming

namespace Gst.Internal
{
    /// <summary>
    /// Device providers enable discovery of #GstDevice<!-- -->s.
    /// GStreamer elements or applications can implement device providers by
    /// subclassing the #GstDeviceProvider class.
    /// A device provider uses a #GstDeviceProviderFactory to register the device
    /// provider with a #GstPlugin.
    /// A device provider subclass should override the
    /// #GstDeviceProvider.probe or #GstDeviceProvider.start/#GstDeviceProvider.stop
    /// virtual methods.
    /// Each device detected by a #GstDeviceProvider is represented by a #GstDevice.
    /// </summary>
    /// <remarks>
    /// Device providers that can monitor devices asynchronously implement the
    /// GstDeviceProvider::start and GstDeviceProvider::stop methods, which can
    /// be checked with gst_device_provider_can_monitor().
    /// </remarks>
    public class DeviceProvider
    {
        /// <summary>
        /// Get the GType this object maps to
        /// </summary>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_get_type")]
        public static extern nuint GetGType();

        /// <summary>
        /// Creates a new #GstDeviceProviderFactory with the given parameters and
        /// adds it to the registry.
        /// </summary>
        /// <param name="plugin">#GstPlugin to register the device provider with, or NULL for
        /// a static device provider.</param>
        /// <param name="name">name of new device provider factory</param>
        /// <param name="rank">rank of device provider (higher rank means more importance when autoplugging)</param>
        /// <param name="type">GType of this device provider</param>
        /// <returns>
        /// #TRUE, if the device provider factory was registered.
        /// </returns>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_register")]
        [Version ("1.4")]
        public static extern bool Register(IntPtr plugin, GLib.Internal.NonNullableUtf8StringHandle name, uint rank, GObject.Type type);

        /// <summary>
        /// Checks if the provider implements the GstDeviceProvider::start and
        /// GstDeviceProvider::stop methods; In this case it means that this provider can
        /// asynchronously monitor for new devices.
        /// </summary>
        /// <param name="provider">a #GstDeviceProvider</param>
        /// <returns>
        /// #TRUE if the providers implements the GstDeviceProvider::start and GstDeviceProvider::stop methods.
        /// </returns>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_can_monitor")]
        public static extern bool CanMonitor(IntPtr provider);

        /// <summary>
        /// Posts message on the device provider's #GstBus to inform about a newly added
        /// device.
        /// </summary>
        /// <param name="provider">The #GstDeviceProvider that added the device.</param>
        /// <param name="device">The #GstDevice that has been added.</param>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_device_add")]
        [Version ("1.4")]
        public static extern void DeviceAdd(IntPtr provider, IntPtr device);

        /// <summary>
        /// Notifies all running device monitors associated with a provider that an
        /// existing device has changed (example GST_MESSAGE_DEVICE_CHANGED).  Device
        /// changes are observed by the provider then notified to any running
        /// monitors.
        /// </summary>
        /// <param name="provider">the #GstDeviceProvider that changed</param>
        /// <param name="device">the updated #GstDevice</param>
        /// <param name="changedDevice">the previous representation of the #GstDevice</param>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_device_changed")]
        [Version ("1.16")]
        public static extern void DeviceChanged(IntPtr provider, IntPtr device, IntPtr changedDevice);

        /// <summary>
        /// Posts message on the provider's #GstBus to inform that a device has been
        /// removed.
        /// </summary>
        /// <param name="provider">The #GstDeviceProvider that removed the device.</param>
        /// <param name="device">The #GstDevice that has been removed.</param>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_device_remove")]
        [Version ("1.4")]
        public static extern void DeviceRemove(IntPtr provider, IntPtr device);

        /// <summary>
        /// Get the #GstBus of @provider. This bus will be used to post messages
        /// regarding device addition and removals.
        /// </summary>
        /// <param name="provider">a #GstDeviceProvider</param>
        /// <returns>a #GstBus</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_get_bus")]
        [Version ("1.4")]
        public static extern nint GetBus(IntPtr provider);

        /// <summary>
        /// Gets a list of devices from this provider.
        /// </summary>
        /// <param name="provider">a #GstDeviceProvider</param>
        /// <returns>
        /// a #GList of
        /// #GstDevices
        /// </returns>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_get_devices")]
        [Version ("1.4")]
        public static extern GLib.Internal.ListOwnedHandle GetDevices(IntPtr provider);

        /// <summary>
        /// Get the factory that created @provider
        /// </summary>
        /// <param name="provider">a #GstDeviceProvider</param>
        /// <returns>the #GstDeviceProvider's factory.</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_get_factory")]
        [Version ("1.4")]
        public static extern nint GetFactory(IntPtr provider);

        /// <summary>
        /// Get the names of the provider factories whose devices @provider hides.
        ///
        /// This may return #NULL if no providers are hidden.
        /// </summary>
        /// <param name="provider">A #GstDeviceProvider</param>
        /// <returns>A list of hidden provider factory names.</returns>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_get_hidden_providers")]
        [Version ("1.6")]
        public static extern GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle GetHiddenProviders(IntPtr provider);

        /// <summary>
        /// Get metadata with @key in @provider.
        /// </summary>
        /// <param name="provider">a #GstDeviceProvider</param>
        /// <param name="key">the key to get</param>
        /// <returns>
        /// the metadata with @key in @provider.
        /// </returns>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_get_metadata")]
        [Version ("1.14")]
        public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetMetadata(IntPtr provider, GLib.Internal.NonNullableUtf8StringHandle key);

        /// <summary>
        /// Make @provider hide the devices from the factory with @name.
        /// </summary>
        /// <param name="provider">a #GstDeviceProvider</param>
        /// <param name="name">The name of the factory to hide</param>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_hide_provider")]
        [Version ("1.6")]
        public static extern void HideProvider(IntPtr provider, GLib.Internal.NonNullableUtf8StringHandle name);

        /// <summary>
        /// Check if @provider has started.
        /// </summary>
        /// <param name="provider">a #GstDeviceProvider</param>
        /// <returns>
        /// #TRUE if @provider has started, #FALSE otherwise.
        /// </returns>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_is_started")]
        [Version ("1.20")]
        public static extern bool IsStarted(IntPtr provider);

        /// <summary>
        /// Starts monitoring the devices in the device provider.
        /// </summary>
        /// <param name="provider">a #GstDeviceProvider</param>
        /// <returns>
        /// #TRUE if the provider started, #FALSE otherwise.
        /// </returns>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_start")]
        [Version ("1.4")]
        public static extern bool Start(IntPtr provider);

        /// <summary>
        /// Stops monitoring the devices in the provider
        /// </summary>
        /// <param name="provider">a #GstDeviceProvider</param>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_stop")]
        [Version ("1.4")]
        public static extern void Stop(IntPtr provider);

        /// <summary>
        /// Make @provider unhide the devices from the factory with @name.
        /// </summary>
        /// <param name="provider">a #GstDeviceProvider</param>
        /// <param name="name">The name of the factory to unhide</param>
        [DllImport ("Gst", EntryPoint = "gst_device_provider_unhide_provider")]
        [Version ("1.6")]
        public static extern void UnhideProvider(IntPtr provider, GLib.Internal.NonNullableUtf8StringHandle name);
    }
}
