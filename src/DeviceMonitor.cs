using GObject;
using System;
using System.Runtime.CompilerServices;
using static Gst.Internal.DeviceMonitor;

namespace Gst;

/// <summary>Object instances for DeviceMonitor.</summary>
[HandleAttribute<Gst.Internal.DeviceMonitorHandle>]
public class DeviceMonitor : Object, GObject.GTypeProvider, GObject.InstanceFactory
{
    protected internal DeviceMonitor(Gst.Internal.DeviceMonitorHandle handle) : base(handle)
    {  
    }
    
    [Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
    public DeviceMonitor (params GObject.ConstructArgument[] constructArguments) : this (CreateLegacy(constructArguments))
    {
    }
    
    [Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
    protected DeviceMonitor(GObject.CreationData data) : base(data)
    {
    }
    
    public static DeviceMonitor NewWithProperties(GObject.ConstructArgument[] constructArguments)
    {
        // The native constructor returns an object whose reference CreateInstance sinks and
        // balances.
        return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
    }
    
    public static new DeviceMonitor NewFromPointer(nint ptr, bool ownsHandle)
    {
        return GObject.Internal.InstanceWrapper.WrapHandle<DeviceMonitor>(ptr, ownsHandle);
    }
    
    /// <summary>Create a new DeviceMonitor</summary>
    /// <returns>a new DeviceMonitor</returns>
    [Version("1.4")]
    public static Gst.DeviceMonitor New()
    {

        // The new native monitor goes through CreateInstance, which sets up the toggle reference
        // and settles the floating reference.
        var __result = Gst.Internal.DeviceMonitor.New();

        return CreateInstance(__result);
    }

    private static DeviceMonitor CreateInstance(nint ptr)
    {

        // The toggle reference is added before the sink and unref, so the object's count never
        // reaches zero during setup.
        var result = new DeviceMonitor(new Gst.Internal.DeviceMonitorHandle(ptr));
        GObject.Internal.InstanceCache.AddToggleRef(result);
        // Sinks any floating reference, then drops the extra count so only the toggle reference
        // remains.
        GObject.Internal.Object.RefSink(ptr);
        GObject.Internal.Object.Unref(ptr);

        return result;
    }
    
    private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
    {
        var handle = new Gst.Internal.DeviceMonitorHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));

        return new GObject.CreationData
        {
            Handle = handle,
            Setup = (GObject.Object obj) => {
                // Repeats the CreateInstance ownership steps for the legacy constructor path.
                var ptr = obj.Handle.DangerousGetHandle();
                GObject.Internal.InstanceCache.AddToggleRef(obj);
                GObject.Internal.Object.RefSink(ptr);
                GObject.Internal.Object.Unref(ptr);
            }
        };
    }
    
    /// <summary>Retrieves the <c>GType</c> of this type</summary>
    /// <returns>The native <c>GType</c> of this type</returns>
    public new static GObject.Type GetGType ()
    {
        return (GObject.Type) Gst.Internal.DeviceMonitor.GetGType();
    }
    
    static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
    {
        // No sink or unref, because the incoming pointer is already referenced by native code.
        var result = new DeviceMonitor(new Gst.Internal.DeviceMonitorHandle(ptr));
        GObject.Internal.InstanceCache.AddToggleRef(result);
        return result;
    }

    /// <summary>Adds a filter for which Device will be returned by the DeviceMonitor. Only the devices matching all classes and the <paramref name="caps"/> will be returned. This function returns a filter id, which can be used to later use gst_device_monitor_remove_filter.</summary>
    /// <param name="classes">device classes to use as filter or %NULL for any class. This is a &quot;/&quot; separated list of device classes used to select devices.</param>
    /// <param name="caps">filter for media types, or %NULL for ANY. Devices with compatible caps will be selected.</param>
    /// <returns>the id of the new filter, or 0 if no provider matched the classes.</returns>
    [Version("1.4")]
    public uint AddFilter(string? classes, Gst.Caps? caps)
    {
        var devicemonitor = Handle.DangerousGetHandle();

        // A null classes string matches any class, and null caps matches any media type.
        using (var classesOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(classes))
        {
            // A null caps maps to a null native handle instead of a dereference of caps.
            Gst.Internal.CapsHandle capsHandle = caps is null ? Gst.Internal.CapsUnownedHandle.NullHandle : caps.Handle;

            // A result of 0 means no provider matched; keep it only to check for failure, never
            // pass it to RemoveFilter.
            var __result = Gst.Internal.DeviceMonitor.AddFilter(devicemonitor, classesOwnedHandle, capsHandle);

            return __result;
        }
    }

    /// <summary>Retrieves the internal bus of the DeviceMonitor. This Bus is only posted on when the DeviceMonitor is started.</summary>
    /// <returns>the internal bus of the DeviceMonitor. Unref after usage.</returns>
    [Version("1.4")]
    public Gst.Bus GetBus()
    {
        var devicemonitor = Handle.DangerousGetHandle();

        var __result = Gst.Internal.DeviceMonitor.GetBus(devicemonitor);

        // Wrapped with ownership, since the native call hands back a reference that the caller
        // must release.
        return GObject.Internal.InstanceWrapper.WrapHandle<Gst.Bus>(__result, true);
    }

    /// <summary>Gets a list of devices from all of the relevant monitors. This may actually probe the hardware if the DeviceMonitor is not currently started.</summary>
    /// <returns>a GLib.List of Device.Free the devices using gst_device_unref() and the list using g_list_free() after usage.</returns>
    [Version("1.4")]
    public GLib.List? GetDevices()
    {
        var devicemonitor = Handle.DangerousGetHandle();

        var __result = Gst.Internal.DeviceMonitor.GetDevices(devicemonitor);

        // Null when no devices are found; probing may be slow if the monitor is not started.
        return __result.IsInvalid ? null : new GLib.List(__result);
    }

    /// <summary>Get a list of the currently selected device provider factories.</summary>
    /// <returns>A null terminated array of devices provider factory names currently selected for this monitor.</returns>
    [Version("1.6")]
    public string[] GetProviders()
    {
        var devicemonitor = Handle.DangerousGetHandle();

        var __result = Gst.Internal.DeviceMonitor.GetProviders(devicemonitor);

        // Native code returns NULL when nothing is monitored, which is an empty array here.
        return __result.ConvertToStringArray() ?? global::System.Array.Empty<string>();
    }

    /// <summary>Get whether the device monitor is configured to show all devices regardless of their state. By default, devices that are unavailable (for example because their probing failed, or the backing library is not installed) are hidden. With <paramref name="show_all"/> set to TRUE, these devices will be returned as well.</summary>
    /// <returns>whether to show all devices even unavailable ones</returns>
    [Version("1.6")]
    public bool GetShowAllDevices()
    {
        var devicemonitor = Handle.DangerousGetHandle();

        var __result = Gst.Internal.DeviceMonitor.GetShowAllDevices(devicemonitor);

        return __result;
    }

    /// <summary>Removes a filter from the DeviceMonitor using the <paramref name="filter_id"/> that was returned by calling Device.AddFilter on <paramref name="monitor"/>.</summary>
    /// <param name="filterId">the id of the filter</param>
    /// <returns>%TRUE of the filter id was valid, %FALSE otherwise</returns>
    [Version("1.4")]
    public bool RemoveFilter(uint filterId)
    {
        var devicemonitor = Handle.DangerousGetHandle();

        // An unknown id, including 0, returns false.
        var __result = Gst.Internal.DeviceMonitor.RemoveFilter(devicemonitor, filterId);

        return __result;
    }

    /// <summary>Set whether to show all devices regardless of their state. By default, devices that are unavailable (for example because their probing failed, or the backing library is not installed) are hidden. With <paramref name="show_all"/> set to TRUE, these devices will be returned as well.</summary>
    /// <param name="showAll">whether to show all devices even unavailable ones</param>
    [Version("1.6")]
    public void SetShowAllDevices(bool showAll)
    {
        var devicemonitor = Handle.DangerousGetHandle();

        Gst.Internal.DeviceMonitor.SetShowAllDevices(devicemonitor, showAll);
    }

    /// <summary>Starts monitoring the devices, one this has succeeded, the %GST_MESSAGE_DEVICE_ADDED and %GST_MESSAGE_DEVICE_REMOVED messages will be emitted on the bus when the list of devices changes.</summary>
    /// <returns>%TRUE if the device monitor could start monitoring</returns>
    [Version("1.4")]
    public bool Start()
    {
        var devicemonitor = Handle.DangerousGetHandle();

        // Device added and removed messages are posted on the bus from GetBus only after this
        // returns true.
        var __result = Gst.Internal.DeviceMonitor.Start(devicemonitor);

        return __result;
    }

    /// <summary>Stops monitoring the devices.</summary>
    [Version("1.4")]
    public void Stop()
    {
        var devicemonitor = Handle.DangerousGetHandle();

        // After Stop the monitor no longer posts device change messages on the bus.
        Gst.Internal.DeviceMonitor.Stop(devicemonitor);
    }

    public bool ShowAll
    {
        get => ShowAllPropertyDefinition.Get(this);
        // Has the same effect as SetShowAllDevices, but goes through the "show-all" property.
        set => ShowAllPropertyDefinition.Set(this, value);
    }
    
    public static readonly GObject.Property<bool, Gst.DeviceMonitor> ShowAllPropertyDefinition = new GObject.Property<bool, Gst.DeviceMonitor>("show-all", "ShowAll");
}
