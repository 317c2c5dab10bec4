/*
 * Wraps a native GStreamer system clock as a managed Clock subclass. Instances come from
 * NewWithProperties via CreateInstance, from the obsolete constructor via CreateLegacy and its
 * deferred Setup, or from native pointers through InstanceFactory.Create and NewFromPointer. Both
 * CreateInstance and CreateLegacy register a toggle reference with InstanceCache and then run
 * RefSink followed by Unref. Static helpers obtain a clock and set the default, and ClockType
 * reads and writes the native clock-type property.
 */
using System;

namespace Gst
{
    /// <summary>
    /// `GstSystemClock` is an implementation of #GstClock using the system clock.
    /// Note that you can not really create a new GstSystemClock, but you will
    /// have to use gst_system_clock_obtain() to get a new system clock.
    /// GstSystemClock is a standard #GstClock that can be used in a pipeline.
    /// 
    /// As most classes it is only useful inside the GStreamer library.
    /// </summary>
    [GObject.HandleAttribute<Gst.Internal.SystemClockHandle>]
    public class SystemClock : Gst.Clock, GObject.GTypeProvider, GObject.InstanceFactory
    {
        protected internal SystemClock(Gst.Internal.SystemClockHandle handle) : base(handle)
        { }

        [Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
        public SystemClock(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments)) { }

        [Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
        protected SystemClock(GObject.CreationData data) : base(data)
        { }

        public static SystemClock NewWithProperties (GObject.ConstructArgument[] constructArguments)
        {
            var handle = GObject.Internal.Object.NewWithProperties(SystemClock.GetGType(), constructArguments);
            return CreateInstance(handle);
        }

        // Utility methods for using the type as object.
        public static new SystemClock NewFromPointer(IntPtr ptr, bool ownsHandle)
            => GObject.Internal.InstanceWrapper.WrapHandle<SystemClock>(ptr, ownsHandle);
        
        private static SystemClock CreateInstance(IntPtr ptr)
        {
            var handle = new Gst.Internal.SystemClockHandle(ptr);
            
            var instance = new SystemClock(handle);

            GObject.Internal.InstanceCache.AddToggleRef(instance);

            // If the new object is floating, RefSink takes over that floating reference and Unref
            // drops it; if not, RefSink adds a reference that Unref removes again. Both calls run
            // after the toggle reference is registered.
            GObject.Internal.Object.RefSink(ptr);
            GObject.Internal.Object.Unref(ptr);

            return instance;
        }
        /// <summary>
        /// Creates the native object at once but defers registration: the returned CreationData
        /// carries the handle and a Setup delegate that receives the finished wrapper.
        /// </summary>
        private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
        {
            var ptr = GObject.Internal.Object.NewWithProperties(SystemClock.GetGType(), arguments);
            var handle = new Gst.Internal.SystemClockHandle(ptr);

            return new GObject.CreationData
            {
                Handle = handle,
                Setup = obj =>
                {
                    GObject.Internal.InstanceCache.AddToggleRef(obj);
                    // The pointer is read back from the wrapper's handle, which is the object
                    // created above.
                    var ptr = obj.Handle.DangerousGetHandle();
                    GObject.Internal.Object.RefSink(ptr);
                    GObject.Internal.Object.Unref(ptr);
                },
            };
        }

        public static new GObject.Type GetGType()
        {
            var result = Gst.Internal.SystemClock.GetGType();
            return result;
        }

        static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
        {
            // Registers the toggle reference but, unlike CreateInstance, runs no RefSink/Unref
            // pair.
            var instance = new SystemClock(new Gst.Internal.SystemClockHandle(ptr));
            GObject.Internal.InstanceCache.AddToggleRef(instance);
            return instance;
        }

        public static Gst.Clock Obtain()
        {
            var result = Gst.Internal.SystemClock.Obtain();
            // Wrapped with ownsHandle true, as the base Clock type rather than SystemClock.
            return GObject.Internal.InstanceWrapper.WrapHandle<Clock>(result,true);
        }
        [Version("1.4")]
        public static void SetDefault(Gst.Clock? newClock)
        {
        
            // A null clock is passed to native code as IntPtr.Zero.
            Gst.Internal.SystemClock.SetDefault((newClock != null) ? newClock.Handle.DangerousGetHandle() : IntPtr.Zero);
        }
        /// <summary>
        /// The type of the clock.
        /// </summary>
        public Gst.ClockType ClockType
        {
            get => ClockTypePropertyDefinition.Get(this);
            set => ClockTypePropertyDefinition.Set(this, value);
        }
        /// <summary>
        /// Binds ClockType to the native property named clock-type.
        /// </summary>
        public static readonly GObject.Property<Gst.ClockType, Gst.SystemClock> ClockTypePropertyDefinition = new GObject.Property<Gst.ClockType, Gst.SystemClock>("clock-type", "ClockType");
    }
}
