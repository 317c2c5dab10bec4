namespace Gst;

using System;
#if NETSTANDARD2_0_OR_GREATER || NET8_0_OR_GREATER
using System.Diagnostics.CodeAnalysis;
#endif

#nullable enable

[GObject.Handle<Gst.Internal.DeviceProviderFactoryHandle>]
public partial class DeviceProviderFactory : Gst.PluginFeature, GObject.GTypeProvider, GObject.InstanceFactory
{
	protected internal DeviceProviderFactory(Gst.Internal.DeviceProviderFactoryHandle handle)
		: base(handle)
	{
	}

	[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
	public DeviceProviderFactory(params GObject.ConstructArgument[] constructArguments)
		: this(CreateLegacy(constructArguments))
	{
	}

	[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected DeviceProviderFactory(GObject.CreationData data) : base(data)
	{}

	public static new DeviceProviderFactory NewWithProperties(GObject.ConstructArgument[] constructArguments)
	{
		var ptr = GObject.Internal.Object.NewWithProperties(
			gtype: GetGType(),
			constructArguments: constructArguments
		);
		return CreateInstance(ptr);
	}

	public static new DeviceProviderFactory NewFromPointer(nint ptr, bool ownsHandle)
	{
		return GObject.Internal.InstanceWrapper.WrapHandle<DeviceProviderFactory>(ptr, ownsHandle);
	}

	// Creates a new instance
	static DeviceProviderFactory CreateInstance(nint ptr)
	{
		var wrapper = new DeviceProviderFactory(new Gst.Internal.DeviceProviderFactoryHandle(ptr));

		GObject.Internal.InstanceCache.AddToggleRef(wrapper);
		GObject.Internal.Object.RefSink(ptr);
		GObject.Internal.Object.Unref(ptr);

		return wrapper;
	}


	//Backward compatibility layer
	static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
	{
		var handle = new Gst.Internal.DeviceProviderFactoryHandle(GObject.Internal.Object.NewWithProperties(gtype: GetGType(), constructArguments: arguments));
		return new GObject.CreationData()
		{
			Handle = handle,
			Setup = (@obj) =>
			{
				GObject.Internal.InstanceCache.AddToggleRef(@obj);
				var ptr = @obj.Handle.DangerousGetHandle();
				GObject.Internal.Object.RefSink(ptr);
				GObject.Internal.Object.Unref(ptr);
			}
		};
	}


	public static new GObject.Type GetGType() => Gst.Internal.DeviceProviderFactory.GetGType();


	// Instance factory
	static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
	{
		var wrapper = new DeviceProviderFactory(new Gst.Internal.DeviceProviderFactoryHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(wrapper);
		return wrapper;
	}

	[Version("1.4")]
	public static DeviceProviderFactory? Find(string name)
	{
		using var nameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
		var __result = Gst.Internal.DeviceProviderFactory.Find(nameOwnedHandle);
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gst.DeviceProviderFactory>(__result, true);
	}

	[Version("1.4")]
	public static DeviceProvider? GetByName(string factoryname)
	{
		using var factorynameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(factoryname);
		var __result = Gst.Internal.DeviceProviderFactory.GetByName(factorynameOwnedHandle);
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gst.DeviceProvider>(__result, true);
	}

	/// <summary>
	/// Get the device providers with a minimum rank
	/// </summary>
	[Version("1.4")]
	public static GLib.List ListGetDeviceProviders(Gst.Rank minrank)
	{
		var __result = Gst.Internal.DeviceProviderFactory.ListGetDeviceProviders(minrank);
		return new GLib.List(__result);
	}
}

#pragma warning disable CS1591

public partial class DeviceProviderFactory
{
	/// <summary>
	/// Create a device provider instance from `factory`.
	/// </summary>
	[Version("1.4")]
	public Gst.DeviceProvider? Get()
	{
		var __result = Gst.Internal.DeviceProviderFactory.Get(this.Handle.DangerousGetHandle());
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gst.DeviceProvider>(__result, true);
	}

	/// <summary>
	/// Get the type of device providers from `factory`.
	/// </summary>
	[Version("1.4")]
	public GObject.Type GetDeviceProviderType()
	{
		var __result = Gst.Internal.DeviceProviderFactory.GetDeviceProviderType(this.Handle.DangerousGetHandle());
		return (GObject.Type) __result;
	}

	/// <summary>
	/// Get metadata with `key` in `klass`.
	/// </summary>
	[Version("1.4")]
	public string? GetMetadata(string key)
	{
		using var keyOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(key);
		var __result = Gst.Internal.DeviceProviderFactory.GetMetadata(this.Handle.DangerousGetHandle(), keyOwnedHandle);
		return __result.ConvertToString();
	}

	/// <summary>
	/// Get available metadata keys in `klass`.
	/// </summary>
	[Version("1.4")]
	public string[] GetMetadataKeys()
	{
		var __result = Gst.Internal.DeviceProviderFactory.GetMetadataKeys(this.Handle.DangerousGetHandle());
		return __result.ConvertToStringArray();
	}

	/// <summary>
	/// See if the given class exists in the given DeviceProviderFactory
	/// </summary>
	[Version("1.4")]
	public bool HasClasses(string? classes)
	{
		using var classesOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(classes);
		var __result = Gst.Internal.DeviceProviderFactory.HasClasses(this.Handle.DangerousGetHandle(), classesOwnedHandle);
		return __result;
	}

	/// <summary>
	/// See if the given class exists in the given DeviceProviderFactory
	/// </summary>
	[Version("1.4")]
	public bool HasClassesv(string[]? classes)
	{
		GLib.Internal.Utf8StringArrayNullTerminatedHandle classesHandle = classes is not null
			? GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(classes)
			: GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle.NullHandle;
		using var classesOwnedHandle = classesHandle as GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle;
		var __result = Gst.Internal.DeviceProviderFactory.HasClassesv(this.Handle.DangerousGetHandle(), classesHandle);
		return __result;
	}
}
