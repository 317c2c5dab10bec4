/*
 * These tests query the default GStreamer registry for plugins and features by name, type and
 * file, and check that missing names give null or empty results. Names turns a GLib.List of native
 * pointers into object names. The filter tests pass callbacks that decide which entries are kept.
 * The last test scans a directory into a new registry and records the plugin-added and
 * feature-added events it raises.
 */
namespace Gst.Tests;

// Look up plugins and features in the registry.
public class RegistryTests
{
    public RegistryTests() => GstFixture.Init();

    private static string?[] Names(GLib.List list)
        => list.ToArray().Select(p => Gst.Object.NewFromPointer(p, false).GetName()).ToArray();

    [Fact]
    public void RegistryListsAndFindsCoreElements()
    {
        var registry = Registry.Get();
        var core = registry.FindPlugin("coreelements");
        Assert.NotNull(core);
        // The plugin list holds native pointers, so membership is checked by handle, not by
        // wrapper.
        Assert.Contains(core.Handle.DangerousGetHandle(), registry.GetPluginList().ToArray());
        Assert.Contains("fakesrc", Names(registry.GetFeatureList(GObject.Type.FromName("GstElementFactory"))));
        Assert.Contains("fakesrc", Names(registry.GetFeatureListByPlugin("coreelements")));
        Assert.Equal("fakesrc", registry.LookupFeature("fakesrc")!.GetName());
        Assert.Equal("fakesrc", registry.FindFeature("fakesrc", GObject.Type.FromName("GstElementFactory"))!.Name);
        var file = Path.Combine(GstFixture.StandInDir, "plugins", "libgststandindevices.so");
        // Looking a plugin up by its file gives the same object as looking it up by name.
        Assert.Same(registry.FindPlugin("standindevices"), registry.Lookup(file));
    }

    [Fact]
    public void MissingNamesGiveNullAndVersionsCompare()
    {
        var registry = Registry.Get();
        Assert.Null(registry.FindPlugin("no-such-plugin"));
        Assert.Null(registry.LookupFeature("no-such-feature"));
        // fakesrc exists, but as an element factory, so asking for it as a typefind factory gives
        // null.
        Assert.Null(registry.FindFeature("fakesrc", GObject.Type.FromName("GstTypeFindFactory")));
        Assert.Null(registry.Lookup("/no/such/file.so"));
        Assert.Empty(registry.GetFeatureListByPlugin("no-such-plugin").ToArray());
        Functions.Version(out var major, out var minor, out _, out _);
        // The check passes when the feature's plugin version is at least the one asked for: the
        // running major.minor.0 and 0.99.99 pass, a higher minor or micro 9999 do not.
        Assert.True(registry.CheckFeatureVersion("fakesrc", major, minor, 0));
        Assert.True(registry.CheckFeatureVersion("fakesrc", 0, 99, 99));
        Assert.False(registry.CheckFeatureVersion("fakesrc", major, minor + 1, 0));
        Assert.False(registry.CheckFeatureVersion("fakesrc", major, minor, 9999));
        Assert.False(registry.CheckFeatureVersion("no-such-feature", 0, 0, 0));
    }

    [Fact]
    public void FiltersCallTheGivenFilter()
    {
        var registry = Registry.Get();
        var seen = 0;
        // With first set to false every feature is visited, so the callback runs many times while
        // only fakesrc is kept.
        var found = registry.FeatureFilter(f => { seen++; return f.GetName() == "fakesrc"; }, false);
        Assert.Equal(new[] { "fakesrc" }, Names(found));
        Assert.True(seen > 1);
        // With first set to true the filter stops at the first match, so even an always-true
        // filter returns one entry.
        Assert.Equal(1u, registry.FeatureFilter(_ => true, true).Length());
        Assert.Empty(registry.FeatureFilter(_ => false, false).ToArray());

        var core = registry.FindPlugin("coreelements")!;
        var plugins = registry.PluginFilter(p => p == core, false);
        Assert.Equal(new[] { core.Handle.DangerousGetHandle() }, plugins.ToArray());
        Assert.Equal(1u, registry.PluginFilter(_ => true, true).Length());
    }

    [Fact]
    public void ScanPathAddsPluginsWithSignals()
    {
        // A new, empty registry is used so only plugins from the scanned directory are added and
        // signalled.
        var registry = Registry.NewWithProperties([]);
        var plugins = new List<Plugin>();
        var features = new List<string?>();
        registry.OnPluginAdded += (_, a) => plugins.Add(a.Plugin);
        registry.OnFeatureAdded += (_, a) => features.Add(a.Feature.GetName());
        Assert.True(registry.ScanPath(Path.Combine(GstFixture.StandInDir, "plugins")));
        Assert.Single(plugins);
        Assert.Same(plugins[0], registry.FindPlugin("standindevices"));
        Assert.Contains("standindeviceprovider", features);
        // Scanning a directory that does not exist adds nothing and returns false.
        Assert.False(registry.ScanPath("/no/such/dir"));
    }
}
