/*
 * Exercises device discovery through DeviceMonitor, DeviceProviderFactory and DeviceProvider,
 * using the provider registered as "standindeviceprovider" that the fixture loads from its plugin
 * path. Each test's constructor runs GstFixture.Init, so GStreamer is started before any native
 * call. Device lists come back as native GLists, and Devices turns them into Device arrays. The
 * monitor tests filter, start and read devices. The factory test checks registry lookups and
 * metadata. The last test drives the provider's start and stop, its hidden-provider list and the
 * signals that list raises.
 */
namespace Gst.Tests;

// Find devices, on the stand-in device provider of stubs/gst.
public class DeviceTests
{
    public DeviceTests() => GstFixture.Init();

    /// <summary>
    /// Each pointer in the list becomes a Device wrapper. A null list, as when no device matches,
    /// gives an empty array rather than an exception.
    /// </summary>
    private static Device[] Devices(GLib.List? list)
        => list is null ? [] : list.ToArray().Select(p => Device.NewFromPointer(p, false)).ToArray();

    [Fact]
    public void MonitorListsStandInCameras()
    {
        var monitor = DeviceMonitor.New();
        // AddFilter returns a filter id, with 0 meaning refused. This filter uses a class and caps
        // that both cameras match.
        Assert.NotEqual(0u, monitor.AddFilter("Video/Source", Functions.CapsFromString("video/x-raw")));
        Assert.True(monitor.Start());
        // Sorting by display name makes devices[1] the second camera, whatever order the provider
        // lists them in.
        var devices = Devices(monitor.GetDevices()).OrderBy(d => d.GetDisplayName()).ToArray();
        monitor.Stop();
        Assert.Equal(new[] { "Stand-in Camera 1", "Stand-in Camera 2" }, devices.Select(d => d.GetDisplayName()));
        // Each device field is read twice, once through its getter and once through its property,
        // and both must agree.
        var camera = devices[1];
        Assert.Equal("Stand-in Camera 2", camera.DisplayName);
        Assert.Equal("Video/Source", camera.GetDeviceClass());
        Assert.Equal("Video/Source", camera.DeviceClass);
        Assert.True(camera.HasClasses("Video/Source"));
        // HasClassesv matches single class segments, so "Source" alone is found in "Video/Source".
        Assert.True(camera.HasClassesv(["Source"]));
        Assert.False(camera.HasClasses("Audio/Source"));
        // The caps are checked by substring because their string form carries type annotations
        // such as (int).
        Assert.Contains("width=(int)1280", camera.GetCaps()!.ToString());
        Assert.Contains("height=(int)720", camera.Caps!.ToString());
        var props = camera.GetProperties()!;
        Assert.Equal("standin-2", props.GetString("device.serial"));
        // GetUint returns false when the field is missing, so the out value is trusted only after
        // that check. For the second camera device.index is 1.
        Assert.True(props.GetUint("device.index", out var index));
        Assert.Equal(1u, index);
        Assert.Equal("standin", camera.Properties!.GetString("device.api"));
        // The provider that the filter pulled in is still listed after Stop. A fresh monitor with
        // no filter lists none.
        Assert.Contains("standindeviceprovider", monitor.GetProviders());

        // The element is created under the given name and has a pattern property of type
        // GstVideoTestSrcPattern. For this camera that property is expected to hold 18.
        var element = camera.CreateElement("cam")!;
        Assert.Equal("cam", element.GetName());
        // The GValue must be initialised with the enum type before GetProperty can fill it. The
        // using statement disposes it.
        using var pattern = new GObject.Value(GObject.Type.FromName("GstVideoTestSrcPattern"));
        element.GetProperty("pattern", pattern);
        Assert.Equal(18, pattern.GetEnum());
    }

    [Fact]
    public void MonitorFiltersAreKeptAndRemoved()
    {
        var monitor = DeviceMonitor.New();
        // A new monitor has no providers until a filter selects one.
        Assert.Empty(monitor.GetProviders());
        // A class that no provider offers gives id 0. Removing id 0 then fails.
        Assert.Equal(0u, monitor.AddFilter("No/Such/Class", null));
        Assert.False(monitor.RemoveFilter(0));
        Assert.Empty(monitor.GetProviders());
        // A video class with audio caps matches no device, yet it still gets a valid id. That id
        // removes once, and a second removal returns false.
        var audio = monitor.AddFilter("Video/Source", Functions.CapsFromString("audio/x-raw"));
        Assert.Empty(Devices(monitor.GetDevices()));
        Assert.True(monitor.RemoveFilter(audio));
        Assert.False(monitor.RemoveFilter(audio));
        // A null class with null caps matches everything, so both video cameras are listed without
        // calling Start.
        monitor.AddFilter(null, null);
        Assert.Equal(2, Devices(monitor.GetDevices()).Count(d => d.HasClasses("Video")));
        // The ShowAll property and Get/SetShowAllDevices read and write the same setting.
        monitor.ShowAll = true;
        Assert.True(monitor.GetShowAllDevices());
        monitor.SetShowAllDevices(false);
        Assert.False(monitor.ShowAll);
        Assert.NotNull(monitor.GetBus());
    }

    [Fact]
    public void FactoryFindsProviderWithMetadata()
    {
        // Only factories of rank Primary or higher are listed. Each pointer is wrapped so that the
        // looked-up factory can be searched for among them.
        var factories = DeviceProviderFactory.ListGetDeviceProviders(Rank.Primary).ToArray()
            .Select(p => Gst.Object.NewFromPointer(p, false)).ToArray();
        var factory = DeviceProviderFactory.Find("standindeviceprovider")!;
        Assert.Contains(factory, factories);
        // Find and GetByName both return null for an unknown name, not an exception.
        Assert.Null(DeviceProviderFactory.Find("no-such-provider"));
        Assert.Null(DeviceProviderFactory.GetByName("no-such-provider"));
        Assert.Equal("Stand-in Device Provider", factory.GetMetadata("long-name"));
        // The klass reads "Source/Video", yet HasClasses("Video/Source") is true, so class
        // matching ignores the order of segments.
        Assert.Equal("Source/Video", factory.GetMetadata("klass"));
        Assert.Null(factory.GetMetadata("no-such-key"));
        Assert.Contains("description", factory.GetMetadataKeys());
        Assert.True(factory.HasClasses("Video/Source"));
        Assert.False(factory.HasClassesv(["Audio"]));

        // Get returns the factory's provider instance. GetByName hands back that same object, so
        // the provider is shared, and its state carries over to other tests.
        var provider = factory.Get()!;
        Assert.Equal("GstStandinDeviceProvider", factory.GetDeviceProviderType().Name);
        Assert.Same(provider, DeviceProviderFactory.GetByName("standindeviceprovider"));
        Assert.Same(factory, provider.GetFactory());
        Assert.Equal("gst-standin", provider.GetMetadata("author"));

        // The provider's class, read from its instance as GST_DEVICE_PROVIDER_GET_CLASS does.
        var providerClass = new DeviceProviderClass(Gst.Internal.DeviceProviderClassOwnedHandle.FromUnowned(
            System.Runtime.InteropServices.Marshal.ReadIntPtr(provider.Handle.DangerousGetHandle())));
        // The first pointer-sized field of a GObject instance is its class pointer. Reading it
        // gives the provider class, which answers the same metadata as the factory.
        Assert.Equal("Stand-in Device Provider", providerClass.GetMetadata("long-name"));
        Assert.Null(providerClass.GetMetadata("no-such-key"));
    }

    [Fact]
    public void ProviderStartsStopsAndHides()
    {
        var provider = DeviceProviderFactory.GetByName("standindeviceprovider")!;
        // GetDevices returns both devices even before Start.
        Assert.Equal(2u, provider.GetDevices().Length());
        Assert.True(provider.CanMonitor());
        Assert.True(provider.Start());
        Assert.True(provider.IsStarted());
        Assert.Equal(2u, provider.GetDevices().Length());
        provider.Stop();
        Assert.False(provider.IsStarted());

        var hidden = new List<string>();
        var unhidden = new List<string>();
        // Handlers are attached before hiding so that each signal is recorded. a.Object carries
        // the provider name that was hidden or unhidden.
        provider.OnProviderHidden += (_, a) => hidden.Add(a.Object);
        provider.OnProviderUnhidden += (_, a) => unhidden.Add(a.Object);
        // The name need not belong to a registered provider. Hiding adds it to the list and
        // unhiding removes it, and each raises its signal once.
        provider.HideProvider("otherprovider");
        Assert.Equal(new[] { "otherprovider" }, provider.GetHiddenProviders());
        provider.UnhideProvider("otherprovider");
        Assert.Empty(provider.GetHiddenProviders());
        Assert.Equal(new[] { "otherprovider" }, hidden);
        Assert.Equal(new[] { "otherprovider" }, unhidden);
    }
}
