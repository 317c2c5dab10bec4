using GObject;
using System;
using System.Runtime.CompilerServices;
using static Gst.Internal.Device;

namespace Gst;

/// <summary>Object instances for Device.</summary>
[HandleAttribute<Gst.Internal.DeviceHandle>]
public class Device : Object, GObject.GTypeProvider, GObject.InstanceFactory
{
    /// <summary>
    /// Wraps a handle without taking references; callers such as CreateInstance and the factory set
    /// up the toggle reference.
    /// </summary>
    protected internal Device(Gst.Internal.DeviceHandle handle) : base(handle)
    {  
    }
    
    [Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
    public Device (params GObject.ConstructArgument[] constructArguments) : this (CreateLegacy(constructArguments))
    {
    }
    
    [Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
    protected Device(GObject.CreationData data) : base(data)
    {
    }
    
    public static Device NewWithProperties(GObject.ConstructArgument[] constructArguments)
    {
        // The native constructor returns an object whose floating reference CreateInstance sinks
        // and balances before returning the wrapper.
        return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
    }
    
    public static new Device NewFromPointer(nint ptr, bool ownsHandle)
    {
        return GObject.Internal.InstanceWrapper.WrapHandle<Device>(ptr, ownsHandle);
    }
    
    private static Device CreateInstance(nint ptr)
    {

        // The toggle reference is added before the sink and unref so the native object keeps a
        // count of at least one throughout.
        var result = new Device(new Gst.Internal.DeviceHandle(ptr));
        GObject.Internal.InstanceCache.AddToggleRef(result);
        // RefSink clears any floating state and Unref drops the extra count, leaving the toggle
        // reference as the owner.
        GObject.Internal.Object.RefSink(ptr);
        GObject.Internal.Object.Unref(ptr);

        return result;
    }
    
    private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
    {
        var handle = new Gst.Internal.DeviceHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));

        return new GObject.CreationData
        {
            Handle = handle,
            Setup = (GObject.Object obj) => {
                // Same ownership setup as CreateInstance, applied once the base constructor has
                // stored the handle.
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
        return (GObject.Type) Gst.Internal.Device.GetGType();
    }
    
    static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
    {
        // No sink or unref here, because the incoming pointer already has references held by
        // native code.
        var result = new Device(new Gst.Internal.DeviceHandle(ptr));
        GObject.Internal.InstanceCache.AddToggleRef(result);
        return result;
    }

    /// <summary>Creates the element managed by this device. Element properties are set to the values that were used to register the device.</summary>
    /// <param name="name">name of new element, or %NULL to automatically create a unique name.</param>
    /// <returns>a new GstElement configured to handle device <paramref name="device"/>.</returns>
    [Version("1.4")]
    public Gst.Element? CreateElement(string? name)
    {
        var device = Handle.DangerousGetHandle();

        // A null name is passed as a null string, which asks native code to pick a unique element
        // name.
        using (var nameOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(name))
        {
            var __result = Gst.Internal.Device.CreateElement(device, nameOwnedHandle);

            // The result is wrapped without taking ownership, and a null pointer becomes null
            // instead of an exception.
            return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gst.Element>(__result, false);
        }
    }

    /// <summary>Return the Device's caps. Free with gst_caps_unref after use.</summary>
    /// <returns>a Device's caps.</returns>
    [Version("1.4")]
    public Gst.Caps? GetCaps()
    {
        var device = Handle.DangerousGetHandle();

        var __result = Gst.Internal.Device.GetCaps(device);

        // An invalid handle, meaning no caps, becomes null.
        return __result.IsInvalid ? null : new Gst.Caps(__result);
    }

    /// <summary>Gets the &quot;class&quot; of <paramref name="device"/>. This is a &quot;/&quot; separated list of classes that represent this device. They are a subset of the classes of the GstDeviceProvider that produced this device.</summary>
    /// <returns>The device class. free after usage.</returns>
    [Version("1.4")]
    public string GetDeviceClass()
    {
        var device = Handle.DangerousGetHandle();

        var __result = Gst.Internal.Device.GetDeviceClass(device);

        // The native string is turned into a managed string.
        return __result.ConvertToString();
    }

    /// <summary>Gets the user-friendly name of the device.</summary>
    /// <returns>The device name. free after usage.</returns>
    [Version("1.4")]
    public string GetDisplayName()
    {
        var device = Handle.DangerousGetHandle();

        var __result = Gst.Internal.Device.GetDisplayName(device);

        return __result.ConvertToString();
    }

    /// <summary>Gets the extra properties of <paramref name="device"/>.</summary>
    /// <returns>a GstStructure containing the properties or %NULL when there are none. Unref GstStructure after usage.</returns>
    [Version("1.6")]
    public Gst.Structure? GetProperties()
    {
        var device = Handle.DangerousGetHandle();

        var __result = Gst.Internal.Device.GetProperties(device);

        // Null means the device has no extra properties.
        return __result.IsInvalid ? null : new Gst.Structure(__result);
    }

    /// <summary>Check if the Device matches all of the given classes</summary>
    /// <param name="classes">a &quot;/&quot; separate list of device classes to match</param>
    /// <returns>Whether device matches all of classes</returns>
    [Version("1.4")]
    public bool HasClasses(string classes)
    {
        var device = Handle.DangerousGetHandle();

        // The class list is "/"-separated, for example "Audio/Source"; every listed class must
        // match.
        using (var classesOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(classes))
        {
            var __result = Gst.Internal.Device.HasClasses(device, classesOwnedHandle);

            return __result;
        }
    }

    /// <summary>Check if the Device matches all of the given classes</summary>
    /// <param name="classes">a <c>NULL</c> terminated array of classes</param>
    /// <returns>Whether device matches all of classes</returns>
    [Version("1.4")]
    public bool HasClassesv(string[] classes)
    {
        var device = Handle.DangerousGetHandle();

        // Converted to a null-terminated UTF-8 array; an empty array checks against no classes.
        using var classesOwnedHandle = GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(classes);
        var __result = Gst.Internal.Device.HasClassesv(device, classesOwnedHandle);

        return __result;
    }

    /// <summary>Create the element if needed and reconfigure it to <paramref name="device"/>. Element properties are set to the values that were used to register the device. If <paramref name="element"/> is currently handling <paramref name="device"/>, no changes are made and %TRUE is returned. If <paramref name="element"/> doesn't implement GstElementClass.create_element, return %FALSE. Initially, no element is handling any device, therefore this function will create a new element for the provided device.</summary>
    /// <param name="element">Existing element</param>
    /// <returns>whether an existing element could be reconfigured.</returns>
    [Version("1.4")]
    public bool ReconfigureElement(Gst.Element element)
    {
        var device = Handle.DangerousGetHandle();
        var elementIntPtr = element.Handle.DangerousGetHandle();

        var __result = Gst.Internal.Device.ReconfigureElement(device, elementIntPtr);

        return __result;
    }

    public Gst.Caps? Caps
    {
        // Reads the GObject property "caps" through the property system instead of calling
        // GetCaps.
        get => CapsPropertyDefinition.Get(this);
    }
    
    public string? DeviceClass
    {
        get => DeviceClassPropertyDefinition.Get(this);
    }
    
    public string? DisplayName
    {
        get => DisplayNamePropertyDefinition.Get(this);
    }
    
    public Gst.Structure? Properties
    {
        get => PropertiesPropertyDefinition.Get(this);
    }
    
    /// <summary>
    /// Each definition links a native property name to its managed name; the native names must
    /// match the registered GObject properties exactly.
    /// </summary>
    public static readonly GObject.Property<Gst.Caps, Gst.Device> CapsPropertyDefinition = new GObject.Property<Gst.Caps, Gst.Device>("caps", "Caps");
    public static readonly GObject.Property<string, Gst.Device> DeviceClassPropertyDefinition = new GObject.Property<string, Gst.Device>("device-class", "DeviceClass");
    public static readonly GObject.Property<string, Gst.Device> DisplayNamePropertyDefinition = new GObject.Property<string, Gst.Device>("display-name", "DisplayName");
    public static readonly GObject.Property<Gst.Structure, Gst.Device> PropertiesPropertyDefinition = new GObject.Property<Gst.Structure, Gst.Device>("properties", "Properties");
    /// <summary>
    /// Raised when native code emits "removed" for this device.
    /// </summary>
    public static readonly GObject.Signal<Gst.Device> RemovedSignal = new GObject.Signal<Gst.Device>("removed", "OnRemoved");
    public event GObject.SignalHandler<Gst.Device> OnRemoved
    {
        // Each add connects a separate native handler, and remove must be given the same delegate
        // to disconnect it.
        add => RemovedSignal.Connect(this, value);
        remove => RemovedSignal.Disconnect(this, value);
    }
}
