namespace Gst {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;
	using System.Linq;
	using GObject = GObject;
	using TL = Gst.Internal.TypeList;
	using VersionAttribute = GLib.VersionAttribute;

	/// <summary>Basic Object, the toplevel object for Gstreamer.</summary>
	[GObject.HandleAttribute<Gst.Internal.ObjectHandle>()]
	public class Object : GObject.InitiallyUnowned, GObject.GTypeProvider, GObject.InstanceFactory
	{
		protected internal Object(Gst.Internal.ObjectHandle handle) : base(handle)
		{
		}

		/// <summary>This constructor is a workaround to keep legacy APIs alive. Do not use it.</summary>
		/// <param name="data">CreationData to create the wrapper instance from.</param>
		[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected Object(GObject.CreationData data) : base(data)
		{
		}

		/// <summary>Creates a new <see cref="Gst.Object"/> with the specified properties.</summary>
		/// <param name="constructArguments">An array of <see cref="GObject.ConstructArgument"/> objects used as parameters.</param>
		public static Gst.Object NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
			var ptr = GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments);
			// CreateInstance sets up the toggle reference and clears any floating reference on the
			// new pointer.
			var result = CreateInstance(ptr);
			return result;
		}

		public static Gst.Object NewFromPointer(IntPtr ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<Gst.Object>(ptr, ownsHandle);
		}

		private static Gst.Object CreateInstance(IntPtr ptr)
		{
			var result = new Gst.Object(new Gst.Internal.ObjectHandle(ptr));
			// Add a ToggleRef when creating an instance. if no reference is taken on that instance the toggle ref will be
			// deleted when the last native reference is removed. This needs to happen because otherwise the instance would
			// create a native reference cycle till the end of the application.
			GObject.Internal.InstanceCache.AddToggleRef(result);
			// The object could be floating because we have created an instance from native code. That means that this C#
			// instance "owns" the floating reference and needs to delete it as soon as the instance is destroyed. We use
			// g_object_ref_sink to make sure that there are no floating references left. Then we add one reference to make sure
			// that the underlying object is not delted while this managed instance exists. When this managed instance is
			// destroyed, we unref the object again and the managed object will be destroyed.
			GObject.Internal.Object.RefSink(ptr);
			// RefSink followed by Unref removes a floating reference without changing the final
			// count; the toggle reference added above then keeps the object alive.
			GObject.Internal.Object.Unref(ptr);
			// Keep in mind that we still have a C# "reference" here because the toggle reference is not counted by
			// g_object_ref & friends.
			return result;
		}

		/// <summary>Creates a new instance with the given construct arguments.</summary>
		/// <param name="constructArguments">An array of <see cref="GObject.ConstructArgument"/> objects containing the properties used in the object construction.</param>
		[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		public Object(params GObject.ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments))
		{
		}

		/// <summary>This constructor is a workaround to keep legacy APIs alive. Do not use it.</summary>
		/// <param name="arguments">An array of <see cref="GObject.ConstructArgument"/> objects containing the properties used in the object construction.</param>
		private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
		{
			// The legacy path returns CreationData, so the same toggle-ref and sink steps run in
			// Setup once the base constructor has built the wrapper.
			var handle = new Gst.Internal.ObjectHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
			return new GObject.CreationData
			{
				Handle = handle,
				Setup = (GObject.Object obj) =>
				{
					GObject.Internal.InstanceCache.AddToggleRef(obj);
					var ptr = obj.Handle.DangerousGetHandle();
					GObject.Internal.Object.RefSink(ptr);
					GObject.Internal.Object.Unref(ptr);
				}
			};
		}

		/// <summary>Specifies the type of the <see cref="Gst.Object"/> and can be used to satisfy this generic constraint https://learn.microsoft.com/en-us/dotnet/csharp/language-reference/proposals/csharp-11.0/static-abstracts-in-interfaces</summary>
		public static new GObject.Type GetGType()
		{
			var resultAsNative = Internal.Object.GetGType();
			var result = (GObject.Type) resultAsNative;
			return result;
		}

		/// <summary>This method is used to transform a pointer into an instance of the correct type. This is used by the signal
		/// infrastructure to retrieve instances from signal closures.</summary>
		static object GObject.InstanceFactory.Create(IntPtr ptr, bool _)
		{
			// The pointer is wrapped without taking ownership and without sinking, because a
			// signal argument is borrowed from the emitter.
			var result = new Gst.Object(new Gst.Internal.ObjectHandle(ptr));
			// Ref the instance because native signals do not reference their arguments. If we know the object type we can
			// register a toggle ref in the instance cache.
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}

		/// <summary>Checks if an object with the given name exists in the list. This function is
		/// not thread-safe and should probably not be used in applications.</summary>
		/// <param name="list">the list to search in</param>
		/// <param name="name">the name to search for</param>
		public static bool CheckUniqueness(GLib.List list, string name) 
		{
			var listOwnedHandle = list.Handle;
			using var nameAsNativeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
			var result = Gst.Internal.Object.CheckUniqueness(listOwnedHandle, nameAsNativeOwnedHandle);
			return result;
		}

		/// <summary>A default deep_notify signal callback for this object  The user data
		/// should contain a pointer to an array of strings which should be excluded
		/// from the notify.  The default handler will print the new value of the property.</summary>
		/// <param name="object">the #GstObject that signalled the notify.</param>
		/// <param name="orig">a pointer to the <paramref name="object"/> that started the deep notify</param>
		/// <param name="pspec">a #GParamSpec of the property</param>
		/// <param name="excludedProps">a set of user-specified
		/// properties to exclude or <c>NULL</c> to show all changes.</param>
		public static void DefaultDeepNotify(GObject.Object @object, Gst.Object orig, GObject.ParamSpec pspec, string[]? excludedProps) 
		{
			var objectAsNative = @object.Handle.DangerousGetHandle();
			var origAsNative = orig.Handle.DangerousGetHandle();
			var pspecAsNative = pspec.Handle;
			// A null exclusion list is passed as a native NULL, which shows every property change.
			GLib.Internal.Utf8StringArrayNullTerminatedHandle excludedPropsAsNativeHandle = excludedProps is not null ? GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(excludedProps) : GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle.NullHandle;
			using var excludedPropsAsNativeOwnedHandle = excludedPropsAsNativeHandle as GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle;
			Internal.Object.DefaultDeepNotify(objectAsNative, origAsNative, pspecAsNative, excludedPropsAsNativeHandle);
		}

		/// <summary>Increase the reference count of <paramref name="object"/> and possibly remove the floating reference,
		/// if <paramref name="object"/> has a floating reference.
		/// 
		/// In other words, if the object is floating, then this call "assumes ownership" of
		/// the floating reference, converting it to a normal reference by clearing the
		/// floating flag while leaving the reference count unchanged.  If the object is not
		/// floating, then this call adds a new normal reference increasing the reference count by
		/// one.</summary>
		/// <param name="object">a #GInitiallyUnowned</param>
		public static nint RefSink(nint @object) 
		{
			var result = Gst.Internal.Object.RefSink(@object);
			return result;
		}

		/// <summary>Attach a control binding to the object. If there was a previous
		/// binding for the same property, it will be replaced.</summary>
		/// <param name="binding">the #GstControlBinding that should be used</param>
		public bool AddControlBinding(Gst.ControlBinding binding) 
		{
			// Each instance method passes the raw native pointer, so this managed instance must
			// stay alive until the call returns.
			var selfAsNative = this.Handle.DangerousGetHandle();
			var bindingAsNative = binding.Handle.DangerousGetHandle();
			var result = Gst.Internal.Object.AddControlBinding(selfAsNative, bindingAsNative);
			return result;
		}

		/// <summary>This method is called whenever an element posts an error message on the bus.
		/// Subclasses can override the method to intercept the message.</summary>
		/// <param name="error">the GError from this object</param>
		/// <param name="debug">a debug string from this object</param>
		public void DefaultError(GLib.Error error, string? debug) 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			var errorOwnedHandle = error.Handle;
			using var debugAsNativeOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(debug);
			Internal.Object.DefaultError(selfAsNative, errorOwnedHandle, debugAsNativeOwnedHandle);
		}

		/// <summary>Retrieve the GstValueControlBinding that handles the
		/// given property.</summary>
		/// <param name="propertyName">the name of the property to get</param>
		public Gst.ControlBinding? GetControlBinding(string propertyName) 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			using var propertyNameAsNativeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(propertyName);
			var resultAsNative = Internal.Object.GetControlBinding(selfAsNative, propertyNameAsNativeOwnedHandle);
			// Passing true hands the returned reference to the wrapper, which then releases it; a
			// NULL result becomes null.
			var result = GObject.Internal.InstanceWrapper.WrapNullableHandle<Gst.ControlBinding>(resultAsNative, true);
			return result;
		}

		/// <summary>Obtain the control-rate for this object. Audio processing
		/// #GstElement objects will use this rate to sub-divide their
		/// processing loop and call <see cref="Gst.Object.SyncValues"/>. The control-rate
		/// is not used for scheduling other control operations like
		/// interpolation by control sources or more complex processes like
		/// audio wave-shapers.</summary>
		public Gst.ClockTime GetControlRate() 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			var resultAsNative = Internal.Object.GetControlRate(selfAsNative);
			var result = (Gst.ClockTime) resultAsNative;
			return result;
		}

		/// <summary>Gets an array of new `GValueArrays` containing at most n_values
		/// GValues for property_name starting at <paramref name="timestamp"/> separated
		/// by <paramref name="interval"/> onto the value array <paramref name="values"/>. Returns <c>true</c>
		/// if the <paramref name="values"/> could be filled, <c>false</c> otherwise. If <paramref name="values"/>
		/// is <c>NULL</c> just returns <c>false</c> and leaves <paramref name="values"/> untouched.</summary>
		/// <param name="propertyName">the name of the property to get the values for</param>
		/// <param name="timestamp">the time that should be processed</param>
		/// <param name="interval">the interval in time between each value</param>
		/// <param name="values">array to put control-values in</param>
		public bool GetGValueArray(string propertyName, Gst.ClockTime timestamp, Gst.ClockTime interval, GObject.Value[] values) 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			using var propertyNameAsNativeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(propertyName);
			// The array length is passed as n_values, so the native side fills at most
			// values.Length entries.
			var nValuesAsNative = (uint) values.Length;
			using var valuesAsNativeArrayOwnedHandle = GObject.Internal.ValueArray2OwnedHandle.Create(values);
			var result = Internal.Object.GetGValueArray(selfAsNative, propertyNameAsNativeOwnedHandle, timestamp, interval, nValuesAsNative, valuesAsNativeArrayOwnedHandle);
			// The native side fills the copy, so the filled values are handed back in the caller's array.
			valuesAsNativeArrayOwnedHandle.ToArray().CopyTo(values, 0);
			return result;
		}

		/// <summary>Returns a copy of the name of this object.
		/// For a nameless object, this returns <c>NULL</c>.</summary>
		public string? GetName() 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			var resultAsNativeUnmanaged = Internal.Object.GetName(selfAsNative);
			// A nameless object returns NULL, which converts to null here.
			var resultAsNative = (GLib.Internal.NullableUtf8StringHandle)resultAsNativeUnmanaged;
			var result = resultAsNative.ConvertToString();
			return result;
		}

		/// <summary>Returns the parent of this object. This function increases the refcount
		/// of the parent object. <c>NULL</c> can be returned when there is no parent.</summary>
		public Gst.Object? GetParent() 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			var resultAsNative = Internal.Object.GetParent(selfAsNative);
			// GetParent returns a new reference, which the wrapper takes over by passing true.
			var result = GObject.Internal.InstanceWrapper.WrapNullableHandle<Gst.Object>(resultAsNative, true);
			return result;
		}

		/// <summary>Generates a string describing the path of this object in
		/// the object hierarchy. Only useful (or used) for debugging.</summary>
		public string GetPathString() 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			var resultAsNativeUnmanaged = Internal.Object.GetPathString(selfAsNative);
			// The path string is never NULL, so the non-nullable handle is used.
			var resultAsNative = (GLib.Internal.NonNullableUtf8StringHandle)resultAsNativeUnmanaged;
			var result = resultAsNative.ConvertToString();
			return result;
		}

		/// <summary>Gets the value for the given controlled property at the requested time.</summary>
		/// <param name="propertyName">the name of the property to get</param>
		/// <param name="timestamp">the time the control-change should be read from</param>
		public GObject.Value? GetValue(string propertyName, Gst.ClockTime timestamp) 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			using var propertyNameAsNativeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(propertyName);
			var resultOwnedHandle = Internal.Object.GetValue(selfAsNative, propertyNameAsNativeOwnedHandle, timestamp);
			// A property with no value at the given time yields an invalid handle, which is
			// returned as null.
			if (resultOwnedHandle.IsInvalid)
				return null;
			var result = new GObject.Value(resultOwnedHandle);
			return result;
		}

		/// <summary>Check if the given object has an active control bindings without
		/// taking a reference</summary>
		public bool HasActiveControlBindings() 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			var result = Internal.Object.HasActiveControlBindings(selfAsNative);
			return result;
		}

		/// <summary>Check if the object has an ancestor <paramref name="ancestor"/>somewhere up in the
		/// hierarchy. One can e.g. check if a #GstElement is inside a #GstPipeline.</summary>
		/// <param name="ancestor">a #GstObject to check as an ancestor.</param>
		public bool HasAncestor(Gst.Object ancestor) 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			var ancestorAsNative = ancestor.Handle.DangerousGetHandle();
			var result = Internal.Object.HasAncestor(selfAsNative, ancestorAsNative);
			return result;
		}

		/// <summary>Check if this object has an ancestor <paramref name="ancestor"/> somewhere up in
		/// the hierarchy. One can e.g. check if a #GstElement is inside a
		/// #GstPipeline. Note that this will return <c>false</c> if this object itself
		/// == <paramref name="ancestor"/> (i.e. parents don't count).</summary>
		/// <param name="ancestor">a #GstObject to check as an ancestor</param>
		public bool HasAsAncestor(Gst.Object ancestor) 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			var ancestorAsNative = ancestor.Handle.DangerousGetHandle();
			var result = Internal.Object.HasAsAncestor(selfAsNative, ancestorAsNative);
			return result;
		}

		/// <summary>Check if this object has a parent <paramref name="parent"/>. This function can
		/// be used to check if an element is a direct child of a bin, e.g.</summary>
		/// <param name="parent">a #GstObject to check as a parent</param>
		[VersionAttribute("1.6")]
		public bool HasAsParent(Gst.Object parent) 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			var parentAsNative = parent.Handle.DangerousGetHandle();
			var result = Internal.Object.HasAsParent(selfAsNative, parentAsNative);
			return result;
		}

		/// <summary>Increments the refcount of the given object.</summary>
		public Gst.Object Ref() 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			var resultAsNative = Internal.Object.Ref(selfAsNative);
			// The extra reference from Ref is handed to the new wrapper by passing true.
			var result = GObject.Internal.InstanceWrapper.WrapHandle<Gst.Object>(resultAsNative, true);
			return result;
		}

		/// <summary>Removes the given control binding.</summary>
		/// <param name="binding">the binding to remove</param>
		public bool RemoveControlBinding(Gst.ControlBinding binding) 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			var bindingAsNative = binding.Handle.DangerousGetHandle();
			var result = Internal.Object.RemoveControlBinding(selfAsNative, bindingAsNative);
			return result;
		}

		/// <summary>Disable or enable a control-bindings for the given object. Timestamped
		/// value controlling is disabled if the object's parent also has
		/// control-bindings disabled.</summary>
		/// <param name="propertyName">the name of the property to control</param>
		/// <param name="disabled">boolean that specifies whether to disable the controller
		/// or not</param>
		public void SetControlBindingDisabled(string propertyName, bool disabled) 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			using var propertyNameAsNativeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(propertyName);
			Internal.Object.SetControlBindingDisabled(selfAsNative, propertyNameAsNativeOwnedHandle, disabled);
		}

		/// <summary>Disable or enable control-bindings on this object rather then on
		/// individual property level.</summary>
		/// <param name="disabled">boolean that specifies whether to disable the controller
		/// or not</param>
		public void SetControlBindingsDisabled(bool disabled) 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			Internal.Object.SetControlBindingsDisabled(selfAsNative, disabled);
		}

		/// <summary>Change the control-rate for this object. Audio processing
		/// #GstElement objects will use this rate to sub-divide their
		/// processing loop and call <see cref="Gst.Object.SyncValues"/>.</summary>
		/// <param name="controlRate">the new control-rate in nanoseconds</param>
		public void SetControlRate(Gst.ClockTime controlRate) 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			Internal.Object.SetControlRate(selfAsNative, controlRate);
		}

		/// <summary>Sets the name of this object, or gives this object a guaranteed unique
		/// name (if <paramref name="name"/> is <c>NULL</c>).
		/// 
		/// This function makes a copy of the provided name, so the caller
		/// retains ownership of the name it sent.</summary>
		/// <param name="name">new name of object</param>
		public bool SetName(string? name) 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			// A null name is passed as NULL, which makes the native side choose a unique name.
			using var nameAsNativeOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(name);
			var result = Internal.Object.SetName(selfAsNative, nameAsNativeOwnedHandle);
			return result;
		}

		/// <summary>Sets the parent of this object to <paramref name="parent"/>. The object's reference count will
		/// be incremented, and any floating reference will be removed.
		/// 
		/// This function will refuse to make this object a parent of itself.</summary>
		/// <param name="parent">new parent of object</param>
		public bool SetParent(Gst.Object parent) 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			var parentAsNative = parent.Handle.DangerousGetHandle();
			var result = Internal.Object.SetParent(selfAsNative, parentAsNative);
			return result;
		}

		/// <summary>Returns a suggestion for timestamps where buffers should be split
		/// to get best controller results.</summary>
		public Gst.ClockTime SuggestNextSync() 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			var resultAsNative = Internal.Object.SuggestNextSync(selfAsNative);
			var result = (Gst.ClockTime) resultAsNative;
			return result;
		}

		/// <summary>Sets the properties of the object, according to the GstControlSources that
		/// (maybe) handle them and for the given timestamp.
		/// 
		/// If this function fails, it is most likely the application developers
		/// fault. Most probably the control sources are not setup correctly.</summary>
		/// <param name="timestamp">the time that should be processed</param>
		public bool SyncValues(Gst.ClockTime timestamp) 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			var result = Internal.Object.SyncValues(selfAsNative, timestamp);
			return result;
		}

		/// <summary>Clear the parent of this object, removing the associated reference.
		/// This function decreases the refcount of this object.</summary>
		public void Unparent() 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			Internal.Object.Unparent(selfAsNative);
		}

		/// <summary>Decrements the refcount of the given object.</summary>
		public void Unref() 
		{
			var selfAsNative = this.Handle.DangerousGetHandle();
			// This releases a native reference that is separate from the one held by the wrapper's
			// toggle reference.
			Internal.Object.Unref(selfAsNative);
		}

		/// <summary>
		/// Name and Parent use the GObject property system, so reads and writes follow the native
		/// "name" and "parent" properties.
		/// </summary>
		public static readonly GObject.Property<string?, Gst.Object> NamePropertyDefinition = new GObject.Property<string?, Gst.Object>("name", "Name");
		public string? Name {
			get => NamePropertyDefinition.Get(this);
			set => NamePropertyDefinition.Set(this, value);
		}

		public static readonly GObject.Property<Gst.Object?, Gst.Object> ParentPropertyDefinition = new GObject.Property<Gst.Object?, Gst.Object>("parent", "Parent");
		public Gst.Object? Parent {
			get => ParentPropertyDefinition.Get(this);
			set => ParentPropertyDefinition.Set(this, value);
		}

		/// <summary>If any gstreamer specific signal is emitted on a pad or element, this signal is
		/// emitted as well. The signal name is appended to indicate which signal was emitted, e.g.: "deep-notify::caps".
		/// You can connect a custom handler to intercept these signals and
		/// convert the property values to human readable strings yourself.</summary>
		public sealed class DeepNotifySignalArgs : GObject.SignalArgs
		{
			public Gst.Object PropObject
				=> GObject.SignalArgs.Extract<Gst.Object>(this.Args[1]);

			public GObject.ParamSpec Prop
				=> GObject.SignalArgs.Extract<GObject.ParamSpec>(this.Args[2]);
		}

		public static readonly GObject.Signal<Gst.Object, Gst.Object.DeepNotifySignalArgs> DeepNotifySignal = new GObject.Signal<Gst.Object, Gst.Object.DeepNotifySignalArgs>("deep-notify", "OnDeepNotify");
		public event GObject.SignalHandler<Gst.Object, Gst.Object.DeepNotifySignalArgs>? OnDeepNotify {
			// Passing false as the last argument connects the handler to run before the default
			// handler instead of after it.
			add => DeepNotifySignal.Connect(this, value, false); 
			remove => DeepNotifySignal.Disconnect(this, value);
		}
	}
}
