/*
 * Wraps a native control binding, which reads control-source values and applies them to a property
 * of a pipeline object. Every creation path registers the wrapper with a toggle reference, and
 * some paths also settle the initial native reference. Every native call casts Handle to
 * ControlBindingHandle and passes its raw pointer. The bound property name and owning object are
 * read through static property definitions.
 */
using System;
using GLib.Internal;
using Gst.Internal;

using GObject;
using GObject.Internal;
namespace Gst;

/// <summary> 
/// A control binding reads control source values for each property it is
/// bound to and applies them on the GstObject owning the bound property. It is
/// supposed to be sub-classed for various types of value sources.
/// </summary>
[GObject.HandleAttribute<Gst.Internal.ControlBindingHandle>]
public class ControlBinding : Gst.Object, GObject.GTypeProvider, GObject.InstanceFactory
{
    /// <summary>
    /// Used by CreateInstance and the instance factory to wrap an existing native pointer.
    /// </summary>
    protected internal ControlBinding(Gst.Internal.ControlBindingHandle handle)
        : base(handle)
    {
    }

    [Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
    public ControlBinding(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
    {
    }

    [Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
    protected ControlBinding(GObject.CreationData data) : base(data)
    {
    }

    public static ControlBinding NewWithProperties (GObject.ConstructArgument[] constructArguments)
    {
        // Builds the native object for this class's GType with the given construct arguments.
        var ptr = GObject.Internal.Object.NewWithProperties (GetGType(), constructArguments);
        return CreateInstance (ptr);
    }

    public static ControlBinding NewFromPointer (IntPtr ptr, bool ownsHandle)
    {
        return GObject.Internal.InstanceWrapper.WrapHandle<ControlBinding>(ptr, ownsHandle);
    }

    private static ControlBinding CreateInstance (IntPtr ptr)
    {
        var instance = new ControlBinding(new ControlBindingHandle(ptr));
        // The toggle reference is added before the creation reference is dealt with, so the
        // wrapper is registered while the native object still holds that reference.
        GObject.Internal.InstanceCache.AddToggleRef (instance);
        // Under GObject rules RefSink clears a floating reference, or adds one if the reference is
        // not floating, and the Unref then removes one. A floating creation reference is therefore
        // released, while a non-floating count ends where it began.
        GObject.Internal.Object.RefSink (ptr);
        GObject.Internal.Object.Unref (ptr);
        return instance;
    }

    private static CreationData CreateLegacy(ConstructArgument[] arguments)
    {
        // The native object is created here before any wrapper exists, and Setup later repeats the
        // toggle-reference and RefSink/Unref steps of CreateInstance on the finished wrapper.
        var handle = new ControlBindingHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
        return new CreationData(){
            Handle = handle,
            Setup = (GObject.Object obj) =>
            {
                GObject.Internal.InstanceCache.AddToggleRef(obj);

                IntPtr ptr = obj.Handle.DangerousGetHandle();
                GObject.Internal.Object.RefSink (ptr);
                GObject.Internal.Object.Unref (ptr);
            },
        };
    }

    public static new GObject.Type GetGType() => (GObject.Type)Gst.Internal.ControlBinding.GetGType();

    static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
    {
        // Unlike CreateInstance, only the toggle reference is added, and the existing reference
        // count is left as it is.
        var instance = new ControlBinding(new ControlBindingHandle(ptr));
        GObject.Internal.InstanceCache.AddToggleRef(instance);
        return instance;
    }

    /// <summary>
    /// A vmethod that gets called to convert the source values into an array of
    /// GValues to be set to the property. Each array element is a specific value
    /// for a specific timestamp beginning with `timestamp` + n * `interval`. For
    /// each of these values control-changed is emitted.
    /// </summary>
    /// <param name="timestamp">timestamp for the first value</param>
    /// <param name="interval">the time between individual values that should be processed</param>
    /// <param name="values">array of values to fill</param>
    /// <returns>%true if the values contain useful data, %false if the property values are untouched</returns>
    public bool GetGValueArray(Gst.ClockTime timestamp, Gst.ClockTime interval, GObject.Value[] values)
    {
        // Converts the managed array into a native value array, and the length passed next tells
        // the native side how many values to process.
        using var valuesOwnedHandle = ValueArray2OwnedHandle.Create(values);
        // With timestamp 0, interval 10 and three values, the entries correspond to times 0, 10
        // and 20.
        var result = Gst.Internal.ControlBinding.GetGValueArray((this.Handle as Gst.Internal.ControlBindingHandle)!.DangerousGetHandle(), timestamp, interval, (uint)values.Length, valuesOwnedHandle);
        // The native side fills the copy, so the filled values are handed back in the caller's array.
        valuesOwnedHandle.ToArray().CopyTo(values, 0);
        return result;
    }

    /// <summary>
    /// Gets the corresponding GstControlSource value for the given timestamp
    /// </summary>
    /// <param name="timestamp">the time the control-change should be read from</param>
    /// <returns>a newly allocated #GValue or %NULL, unset with g_value_unset() and g_free() after usage. The method returns %NULL if the value could not be calculated. This is either because of an error in the #GstControlSource or because the @timestamp is beyond the last set value.</returns>
    public GObject.Value? GetValue(Gst.ClockTime timestamp)
    {
        GObject.Internal.ValueOwnedHandle result = Gst.Internal.ControlBinding.GetValue((this.Handle as Gst.Internal.ControlBindingHandle)!.DangerousGetHandle(), timestamp);
        // An invalid handle means the native side produced no value, for example past the last set
        // value, and it maps to null.
        if (!result.IsInvalid)
        {
            return new GObject.Value(result);
        }
        return null;
    }

    /// <summary>
    /// Check if the control binding is disabled.
    /// </summary>
    /// <returns>%TRUE if the binding is inactive</returns>
    public bool IsDisabled()
    {
        // If Handle were not a ControlBindingHandle, the as cast would give null and the call
        // would throw NullReferenceException; every native call in this class uses the same
        // pattern.
        var result = Gst.Internal.ControlBinding.IsDisabled((this.Handle as Gst.Internal.ControlBindingHandle)!.DangerousGetHandle());
        return result;
    }

    /// <summary>
    /// This function sets the property value(s) that correspond to the
    /// timestamp. It is up to the GstControlBindingClass implementor to
    /// decide, what property value(s) will be set.
    /// </summary>
    /// <param name="disabled">boolean that specifies whether to disable the controller or not.</param>
    public void SetDisabled(bool disabled)
    {
        Gst.Internal.ControlBinding.SetDisabled((this.Handle as Gst.Internal.ControlBindingHandle)!.DangerousGetHandle(), disabled);
    }

    /// <summary>
    /// This function is used to update the value of the bound property to the
    /// value the control source has for `timestamp`.
    /// </summary>
    /// <param name="object">the object that has controlled properties</param>
    /// <param name="timestamp">the time that should be processed</param>
    /// <param name="lastSync">the last time this was called</param>
    /// <returns>%FALSE if the value didn't change or if update should be skipped for other reasons. %TRUE in the other cases.</returns>
    public bool SyncValues(Gst.Object @object, Gst.ClockTime timestamp, Gst.ClockTime lastSync)
    {
        // The binding and the target object must both carry native handles of the expected types,
        // and timestamp and lastSync are passed unchanged to the native update.
        var result = Gst.Internal.ControlBinding.SyncValues((this.Handle as Gst.Internal.ControlBindingHandle)!.DangerousGetHandle(), (@object.Handle as Gst.Internal.ObjectHandle)!.DangerousGetHandle(), timestamp, lastSync);
        return result;
    }
    /// <summary>Name of the property.</summary>
    public string Name => NamePropertyDefinition.Get(this);

    /// <summary>Name of the property.</summary>
    public static readonly GObject.Property<string, Gst.ControlBinding> NamePropertyDefinition = new ("name", "Name");
    /// <summary>
    /// Evaluated on every access through ObjectPropertyDefinition.Get.
    /// </summary>
    public Gst.Object Object => ObjectPropertyDefinition.Get(this);

    /// <summary>
    /// Keyed by the native property name "object" and used by the Object getter above.
    /// </summary>
    public static readonly GObject.Property<Gst.Object, Gst.ControlBinding> ObjectPropertyDefinition = new ("object", "Object");
}
