using GObject;
using System;
using System.Runtime.InteropServices;
using static Gst.Internal.ControlSource;

namespace Gst;

/// <summary>Object instances for ControlSource.</summary>
[HandleAttribute<Gst.Internal.ControlSourceHandle>]
public class ControlSource : Object, GObject.GTypeProvider, GObject.InstanceFactory
{
    /// <summary>
    /// Wraps an existing native handle without taking extra references; the factory and helper
    /// methods below add the toggle reference themselves.
    /// </summary>
    protected internal ControlSource(Gst.Internal.ControlSourceHandle handle) : base(handle)
    {  
    }
    
    [Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
    public ControlSource (params GObject.ConstructArgument[] constructArguments) : this (CreateLegacy(constructArguments))
    {
    }
    
    [Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
    protected ControlSource(GObject.CreationData data) : base(data)
    {
    }
    
    public static ControlSource NewWithProperties(GObject.ConstructArgument[] constructArguments)
    {
        // The native constructor returns a fresh object, so CreateInstance must sink and balance
        // its references before the wrapper is handed out.
        return CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));
    }
    
    public static new ControlSource NewFromPointer(nint ptr, bool ownsHandle)
    {
        // Goes through the shared wrapper so an instance already known for this pointer is reused
        // rather than wrapped twice.
        return GObject.Internal.InstanceWrapper.WrapHandle<ControlSource>(ptr, ownsHandle);
    }
    
    private static ControlSource CreateInstance(nint ptr)
    {

        // The toggle reference is added before the sink and unref, so the native object never
        // drops to zero references during the handover.
        var result = new ControlSource(new Gst.Internal.ControlSourceHandle(ptr));
        GObject.Internal.InstanceCache.AddToggleRef(result);
        // RefSink turns a floating reference into a real one; the following Unref drops that extra
        // count so the toggle reference is what keeps the object alive.
        GObject.Internal.Object.RefSink(ptr);
        GObject.Internal.Object.Unref(ptr);

        return result;
    }
    
    private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
    {
        var handle = new Gst.Internal.ControlSourceHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));

        return new GObject.CreationData
        {
            Handle = handle,
            Setup = (GObject.Object obj) => {
                // Runs after the base constructor has stored the handle, so the same
                // sink-then-unref sequence applies to objects built through the legacy
                // constructor.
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
        return (GObject.Type) Gst.Internal.ControlSource.GetGType();
    }
    
    static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
    {
        // Unlike CreateInstance, no sink or unref happens here; the pointer comes from native code
        // that already holds its own references.
        var result = new ControlSource(new Gst.Internal.ControlSourceHandle(ptr));
        GObject.Internal.InstanceCache.AddToggleRef(result);
        return result;
    }

    /// <summary>Get the value for the given controlled property at the requested time.</summary>
    /// <param name="timestamp">the time the control-change should be read from</param>
    /// <param name="value">Output value. Must not be</param>
    /// <returns>TRUE if a value could be computed. FALSE otherwise.</returns>
    public bool ControlSourceGetValue(Gst.ClockTime timestamp, out double value)
    {
        var csHandle = Handle.DangerousGetHandle();

        // On FALSE the out value carries no meaningful result and should not be used.
        var __result = Gst.Internal.ControlSource.ControlSourceGetValue(csHandle, timestamp, out value);

        return __result;
    }

    /// <summary>Gets an array of control-values for the given property, starting at timestamp. The array must be contiguous.</summary>
    /// <param name="timestamp">the time the control-change should be read from</param>
    /// <param name="interval">the time spacing between subsequent values (in nanoseconds)</param>
    /// <param name="values">array of values to fill</param>
    /// <returns>TRUE if the control-values could be computed. FALSE otherwise.</returns>
    public bool ControlSourceGetValueArray(Gst.ClockTime timestamp, Gst.ClockTime interval, Span<double> values)
    {
        var csHandle = Handle.DangerousGetHandle();
        // The span length sets how many values are requested; an empty span asks for zero values.
        var nValues = (uint) values.Length;

        // Passes a reference to the first element so native code writes directly into the caller's
        // span; with interval 10 and a span of 4, values are read at timestamp, +10, +20 and +30.
        var __result = Gst.Internal.ControlSource.ControlSourceGetValueArray(csHandle, timestamp, interval, nValues, ref System.Runtime.InteropServices.MemoryMarshal.GetReference(values));

        return __result;
    }
}
