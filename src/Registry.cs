/*
 * Binds the native plugin registry: lookups, filtering, adding and removing plugins and features,
 * path scanning, and the feature-added and plugin-added signals. Instances are made through
 * CreateInstance, CreateLegacy or the InstanceFactory, and each registers a toggle ref with
 * InstanceCache. Lookup methods pass the raw registry pointer and converted strings to
 * Gst.Internal.Registry and wrap the results: nullable single results go through
 * WrapNullableHandle, and lists come back as GLib.List. The filter methods wrap a managed delegate
 * in a call handler whose NativeCallback is what native code invokes.
 */
namespace Gst;

[GObject.Handle<Gst.Internal.RegistryHandle>]
public class Registry : Gst.Object, GObject.GTypeProvider, GObject.InstanceFactory
{
	protected internal Registry(Gst.Internal.RegistryHandle handle)
		: base(handle)
	{
	}

	[global::System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
	public Registry(params GObject.ConstructArgument[] constructArguments)
		: this(CreateLegacy(constructArguments))
	{
	}

	[global::System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected Registry(GObject.CreationData data): base(data)
	{
	}

	// CreateInstance for derived GObject classes

	public static new Registry NewWithProperties(GObject.ConstructArgument[] constructArguments) => CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));

	public static new Registry NewFromPointer(nint ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<Registry>(ptr, ownsHandle);

	/// <summary>
	/// The order is fixed: wrap, register the toggle ref, then RefSink and Unref. If the new
	/// object's reference was floating, RefSink sinks it and Unref drops it; if it was not, RefSink
	/// adds a reference that Unref removes again.
	/// </summary>
	private static new Registry CreateInstance(nint ptr)
	{
		var instance = new Registry(new Gst.Internal.RegistryHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		GObject.Internal.Object.RefSink(ptr);
		GObject.Internal.Object.Unref(ptr);
		return instance;
	}

	private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
	{
		// The native object is created before the wrapper exists, so the toggle-ref and reference
		// steps are deferred into Setup, which receives the constructed object.
		var handle = new Gst.Internal.RegistryHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));

		return new GObject.CreationData
		{
			Handle = handle,
			Setup = obj =>
			{
				// These are the same steps as in CreateInstance, applied to the finished legacy
				// object through its handle's raw pointer.
				GObject.Internal.InstanceCache.AddToggleRef(obj);
				var ptr = obj.Handle.DangerousGetHandle();
				GObject.Internal.Object.RefSink(ptr);
				GObject.Internal.Object.Unref(ptr);
			}
		};
	}

	public static new GObject.Type GetGType()
	{
		return new GObject.Type(Gst.Internal.Registry.GetGType());
	}

	static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
	{
		// Here only the toggle ref is registered, without the RefSink and Unref pair that
		// CreateInstance performs.
		var instance = new Registry(new Gst.Internal.RegistryHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		return instance;
	}

	public static bool ForkIsEnabled()
	{
		return Gst.Internal.Registry.ForkIsEnabled();
	}

	public static void ForkSetEnabled(bool enabled)
	{
		Gst.Internal.Registry.ForkSetEnabled(enabled);
	}

	public static Gst.Registry Get()
	{
		// false is passed as ownsHandle, so the wrapper does not take ownership of the returned
		// registry pointer.
		return GObject.Internal.InstanceWrapper.WrapHandle<Gst.Registry>(Gst.Internal.Registry.Get(), false);
	}

	public bool AddFeature(Gst.PluginFeature feature)
	{
		// Both the registry and the feature are passed as raw pointers from DangerousGetHandle.
		return Gst.Internal.Registry.AddFeature(this.Handle.DangerousGetHandle(), feature.Handle.DangerousGetHandle());
	}

	public bool AddPlugin(Gst.Plugin plugin)
	{
		return Gst.Internal.Registry.AddPlugin(this.Handle.DangerousGetHandle(), plugin.Handle.DangerousGetHandle());
	}

	public bool CheckFeatureVersion(string featureName, uint minMajor, uint minMinor, uint minMicro)
	{
		using var featureName_nonnull = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(featureName);
		// The name is converted to a non-nullable UTF-8 handle, which the using frees after the
		// version check returns.
		return Gst.Internal.Registry.CheckFeatureVersion(this.Handle.DangerousGetHandle(), featureName_nonnull, minMajor, minMinor, minMicro);
	}

	public GLib.List FeatureFilter(Gst.PluginFeatureFilter filter, bool first)
	{
		// The managed filter is wrapped so native code can call it through NativeCallback;
		// IntPtr.Zero is sent as the user data argument.
		var filterWrapper = new Gst.Internal.PluginFeatureFilterCallHandler(filter);
		var filterHandle = filterWrapper.NativeCallback;
		var outPtr = Gst.Internal.Registry.FeatureFilter(this.Handle.DangerousGetHandle(), filterHandle, first, IntPtr.Zero);
		// The native list pointer is wrapped in a GLib.List without copying its elements.
		return new GLib.List(outPtr);
	}

	public Gst.PluginFeature? FindFeature(string name, GObject.Type type)
	{
		using var name_nonnull = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
		var outPtr = Gst.Internal.Registry.FindFeature(this.Handle.DangerousGetHandle(), name_nonnull, type);
		// A null pointer from the lookup yields null, and otherwise a PluginFeature wrapper is
		// built with the ownership flag set to true.
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gst.PluginFeature>(outPtr, true);
	}

	public Gst.Plugin? FindPlugin(string name)
	{
		using var name_nonnull = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
		var outPtr = Gst.Internal.Registry.FindPlugin(this.Handle.DangerousGetHandle(), name_nonnull);
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gst.Plugin>(outPtr, true);
	}

	public GLib.List GetFeatureList(GObject.Type type)
	{
		var outPtr = Gst.Internal.Registry.GetFeatureList(this.Handle.DangerousGetHandle(), type);
		return new GLib.List(outPtr);
	}

	public GLib.List GetFeatureListByPlugin(string name)
	{
		using var name_nonnull = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
		var outPtr = Gst.Internal.Registry.GetFeatureListByPlugin(this.Handle.DangerousGetHandle(), name_nonnull);
		return new GLib.List(outPtr);
	}

	public uint GetFeatureListCookie()
	{
		// The cookie is returned as given by native code; comparing two readings shows whether the
		// feature list changed between them.
		return Gst.Internal.Registry.GetFeatureListCookie(this.Handle.DangerousGetHandle());
	}

	public GLib.List GetPluginList()
	{
		var outPtr = Gst.Internal.Registry.GetPluginList(this.Handle.DangerousGetHandle());
		return new GLib.List(outPtr);
	}

	public Gst.Plugin? Lookup(string filename)
	{
		using var filename_nonnull = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(filename);
		var outPtr = Gst.Internal.Registry.Lookup(this.Handle.DangerousGetHandle(), filename_nonnull);
		// The same nullable-wrap rule as FindPlugin applies to this lookup by filename.
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gst.Plugin>(outPtr, true);
	}

	public Gst.PluginFeature? LookupFeature(string name)
	{
		using var name_nonnull = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
		var outPtr = Gst.Internal.Registry.LookupFeature(this.Handle.DangerousGetHandle(), name_nonnull);
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gst.PluginFeature>(outPtr, true);
	}

	public GLib.List PluginFilter(Gst.PluginFilter filter, bool first)
	{
		var filterWrapper = new Gst.Internal.PluginFilterCallHandler(filter);
		var filterHandle = filterWrapper.NativeCallback;
		// This mirrors FeatureFilter, using a PluginFilterCallHandler for the delegate.
		var outPtr = Gst.Internal.Registry.PluginFilter(this.Handle.DangerousGetHandle(), filterHandle, first, IntPtr.Zero);
		return new GLib.List(outPtr);
	}

	public void RemoveFeature(Gst.PluginFeature feature)
	{
		Gst.Internal.Registry.RemoveFeature(this.Handle.DangerousGetHandle(), feature.Handle.DangerousGetHandle());
	}

	public void RemovePlugin(Gst.Plugin plugin)
	{
		Gst.Internal.Registry.RemovePlugin(this.Handle.DangerousGetHandle(), plugin.Handle.DangerousGetHandle());
	}

	public bool ScanPath(string path)
	{
		// The path is converted as a platform string, not as the UTF-8 string used for names.
		using var path_nonnull = GLib.Internal.NonNullablePlatformStringOwnedHandle.Create(path);
		return Gst.Internal.Registry.ScanPath(this.Handle.DangerousGetHandle(), path_nonnull);
	}

	/// <summary>
	/// The signal object is shared by all registries and keyed by the native signal name; the event
	/// below connects and disconnects handlers on a given instance through it.
	/// </summary>
	public static readonly GObject.Signal<Gst.Registry, global::Gst.Registry.FeatureAddedSignalArgs> FeatureAddedSignal = new("feature-added", nameof(OnFeatureAdded));

	public event GObject.SignalHandler<Gst.Registry, global::Gst.Registry.FeatureAddedSignalArgs> OnFeatureAdded {
		add => FeatureAddedSignal.Connect(this, value);
		remove => FeatureAddedSignal.Disconnect(this, value);
	}

	public static readonly GObject.Signal<Gst.Registry, global::Gst.Registry.PluginAddedSignalArgs> PluginAddedSignal = new("plugin-added", nameof(OnPluginAdded));

	public event GObject.SignalHandler<Gst.Registry, global::Gst.Registry.PluginAddedSignalArgs> OnPluginAdded {
		add => PluginAddedSignal.Connect(this, value);
		remove => PluginAddedSignal.Disconnect(this, value);
	}


	public new sealed class FeatureAddedSignalArgs : GObject.SignalArgs
	{
		/// <summary>
		/// Args[1] is read because a GObject signal's first argument is the emitting instance, so
		/// the added feature follows it.
		/// </summary>
		public Gst.PluginFeature Feature { get => GObject.SignalArgs.Extract<Gst.PluginFeature>(Args[1]); }
	}


	public new sealed class PluginAddedSignalArgs : GObject.SignalArgs
	{
		/// <summary>
		/// As with FeatureAddedSignalArgs, index 1 skips the emitting registry to reach the added
		/// plugin.
		/// </summary>
		public Gst.Plugin Plugin { get => GObject.SignalArgs.Extract<Gst.Plugin>(Args[1]); }
	}
}
