namespace Gst;

using System;
#if NETSTANDARD2_0_OR_GREATER || NET8_0_OR_GREATER
using System.Diagnostics.CodeAnalysis;
#endif

#nullable enable

[GObject.Handle<Gst.Internal.DeviceProviderHandle>]
public partial class DeviceProvider : Gst.Object, GObject.GTypeProvider, GObject.InstanceFactory
{
	protected internal DeviceProvider(Gst.Internal.DeviceProviderHandle handle)
		: base(handle)
	{
	}

	[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
	public DeviceProvider(params GObject.ConstructArgument[] constructArguments)
		: this(CreateLegacy(constructArguments))
	{
	}

	[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected DeviceProvider(GObject.CreationData data) : base(data)
	{}

	public static new DeviceProvider NewWithProperties(GObject.ConstructArgument[] constructArguments)
	{
		var ptr = GObject.Internal.Object.NewWithProperties(
			gtype: GetGType(),
			constructArguments: constructArguments
		);
		return CreateInstance(ptr);
	}

	public static new DeviceProvider NewFromPointer(nint ptr, bool ownsHandle)
	{
		return GObject.Internal.InstanceWrapper.WrapHandle<DeviceProvider>(ptr, ownsHandle);
	}

	// Creates a new instance
	static DeviceProvider CreateInstance(nint ptr)
	{
		var wrapper = new DeviceProvider(new Gst.Internal.DeviceProviderHandle(ptr));

		GObject.Internal.InstanceCache.AddToggleRef(wrapper);
		GObject.Internal.Object.RefSink(ptr);
		GObject.Internal.Object.Unref(ptr);

		return wrapper;
	}


	//Backward compatibility layer
	static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
	{
		var handle = new Gst.Internal.DeviceProviderHandle(GObject.Internal.Object.NewWithProperties(gtype: GetGType(), constructArguments: arguments));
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


	public static new GObject.Type GetGType() => Gst.Internal.DeviceProvider.GetGType();


	// Instance factory
	static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
	{
		var wrapper = new DeviceProvider(new Gst.Internal.DeviceProviderHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(wrapper);
		return wrapper;
	}

	[Version("1.4")]
	public static bool Register(Gst.Plugin? plugin, string name, uint rank, GObject.Type type)
	{
		using var nameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
		return Gst.Internal.DeviceProvider.Register(plugin is not null ? plugin.Handle.DangerousGetHandle() : IntPtr.Zero, nameOwnedHandle, rank, type);
	}
}

#pragma warning disable CS1591

partial class DeviceProvider
{
	/// <summary>
	/// Query if device monitoring is supported by this provider
	/// </summary>
	public bool CanMonitor()
	{
		var __result = Gst.Internal.DeviceProvider.CanMonitor(this.Handle.DangerousGetHandle());
		return __result;
	}

	/// <summary>
	/// Add a new device to the list of probed devices and post a
	/// message on the provider's bus (if any) that such a device
	/// is available.
	/// This function takes ownership of the provided `device`.
	/// </summary>
	[Version("1.4")]
	public void DeviceAdd(Gst.Device device)
	{
		Gst.Internal.DeviceProvider.DeviceAdd(this.Handle.DangerousGetHandle(), device.Handle.DangerousGetHandle());
	}

	[Version("1.16")]
	public void DeviceChanged(Gst.Device device, Gst.Device changedDevice)
	{
		Gst.Internal.DeviceProvider.DeviceChanged(this.Handle.DangerousGetHandle(), device.Handle.DangerousGetHandle(), changedDevice.Handle.DangerousGetHandle());
	}

	/// <summary>
	/// Remove the given device from the list of probed devices and
	/// post a message on the provider's bus (if any) that the device
	/// has disappeared.
	/// </summary>
	[Version("1.4")]
	public void DeviceRemove(Gst.Device device)
	{
		Gst.Internal.DeviceProvider.DeviceRemove(this.Handle.DangerousGetHandle(), device.Handle.DangerousGetHandle());
	}

	/// <summary>
	/// Gets the bus which the device provider will post messages on
	/// when devices are added and removed from the device provider.
	/// </summary>
	[Version("1.4")]
	public Gst.Bus GetBus()
	{
		var __result = Gst.Internal.DeviceProvider.GetBus(this.Handle.DangerousGetHandle());
		return GObject.Internal.InstanceWrapper.WrapHandle<Gst.Bus>(__result, true);
	}

	/// <summary>
	/// Gets a list of devices from all of the devices providers in `self`.
	/// </summary>
	[Version("1.4")]
	public GLib.List GetDevices()
	{
		var __result = Gst.Internal.DeviceProvider.GetDevices(this.Handle.DangerousGetHandle());
		return new GLib.List(__result);
	}

	/// <summary>
	/// Get the Gstpluginfeature for a DeviceProvider
	/// </summary>
	[Version("1.4")]
	public Gst.DeviceProviderFactory GetFactory()
	{
		var __result = Gst.Internal.DeviceProvider.GetFactory(this.Handle.DangerousGetHandle());
		return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gst.DeviceProviderFactory>(__result, false);
	}

	/// <summary>
	/// Get a list of hidden device providers.
	/// </summary>
	[Version("1.6")]
	public string[] GetHiddenProviders()
	{
		var __result = Gst.Internal.DeviceProvider.GetHiddenProviders(this.Handle.DangerousGetHandle());
		// NULL when nothing is hidden, which is an empty array here.
		return __result.ConvertToStringArray() ?? Array.Empty<string>();
	}

	/// <summary>
	/// Get a metadata string by key id.
	/// </summary>
	[Version("1.14")]
	public string? GetMetadata(string key)
	{
		using var keyOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(key);
		var __result = Gst.Internal.DeviceProvider.GetMetadata(this.Handle.DangerousGetHandle(), keyOwnedHandle);
		return __result.ConvertToString();
	}

	/// <summary>
	/// Hide a provider so that it is not used when probing for devices
	/// 
	/// Use this if the provider will crash when probed. Someone will
	/// have to nuke it from REGISTRY file and just use the listing from
	/// running gst-device-monitor application on the command-line.
	/// </summary>
	[Version("1.6")]
	public void HideProvider(string name)
	{
		using var nameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
		Gst.Internal.DeviceProvider.HideProvider(this.Handle.DangerousGetHandle(), nameOwnedHandle);
	}

	/// <summary>
	/// Check if `provider` is in started state.
	/// </summary>
	[Version("1.20")]
	public bool IsStarted()
	{
		var __result = Gst.Internal.DeviceProvider.IsStarted(this.Handle.DangerousGetHandle());
		return __result;
	}

	/// <summary>
	/// Starts monitoring the devices, one a provider has been started all
	/// device additions and removals will be posted on the provider's bus.
	/// 
	/// Devices can only be monitored when #GST_DEVICE_PROVIDER_CLASS.can_monitor() returns
	/// %TRUE.
	/// </summary>
	[Version("1.4")]
	public bool Start()
	{
		var __result = Gst.Internal.DeviceProvider.Start(this.Handle.DangerousGetHandle());
		return __result;
	}

	/// <summary>
	/// Stops monitoring the devices.
	/// </summary>
	[Version("1.4")]
	public void Stop()
	{
		Gst.Internal.DeviceProvider.Stop(this.Handle.DangerousGetHandle());
	}

	/// <summary>
	/// Unhide a hidden provider so that it is used when probing for devices
	/// </summary>
	[Version("1.6")]
	public void UnhideProvider(string name)
	{
		using var nameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
		Gst.Internal.DeviceProvider.UnhideProvider(this.Handle.DangerousGetHandle(), nameOwnedHandle);
	}
}
