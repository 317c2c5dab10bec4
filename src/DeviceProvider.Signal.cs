/*
 * Exposes the "provider-hidden" and "provider-unhidden" signals as C# events. Each event's add and
 * remove go through a static Signal descriptor, and each args class reads the signal's string
 * argument.
 */
namespace Gst;

using System;

#nullable enable

partial class DeviceProvider
{
	public event GObject.SignalHandler<DeviceProvider,DeviceProvider.ProviderHiddenSignalArgs> OnProviderHidden
	{
		// after: false runs the handler before the default handler, and a null detail means no
		// detail filter.
		add => ProviderHiddenSignal.Connect(this, value, after: false, detail: null);
		remove => ProviderHiddenSignal.Disconnect(this, value);
	}

	public static readonly GObject.Signal<DeviceProvider, ProviderHiddenSignalArgs> ProviderHiddenSignal =
		new GObject.Signal<DeviceProvider, ProviderHiddenSignalArgs>
		(
			name: "provider-hidden",
			on: nameof(OnProviderHidden)
		);

	public sealed class ProviderHiddenSignalArgs : GObject.SignalArgs
	{
		/// <summary>
		/// Reads Args[1], because index 0 holds the emitting provider.
		/// </summary>
		public string Object => GObject.SignalArgs.Extract<string>(this.Args[1]);
	}
}

#pragma warning disable CS1591

partial class DeviceProvider
{
	public event GObject.SignalHandler<DeviceProvider,DeviceProvider.ProviderUnhiddenSignalArgs> OnProviderUnhidden
	{
		add => ProviderUnhiddenSignal.Connect(this, value, after: false, detail: null);
		remove => ProviderUnhiddenSignal.Disconnect(this, value);
	}

	public static readonly GObject.Signal<DeviceProvider, ProviderUnhiddenSignalArgs> ProviderUnhiddenSignal =
		new GObject.Signal<DeviceProvider, ProviderUnhiddenSignalArgs>
		(
			name: "provider-unhidden",
			on: nameof(OnProviderUnhidden)
		);

	public sealed class ProviderUnhiddenSignalArgs : GObject.SignalArgs
	{
		/// <summary>
		/// Same layout as the hidden signal's argument.
		/// </summary>
		public string Object => GObject.SignalArgs.Extract<string>(this.Args[1]);
	}
}
