/*
 * These tests check that GStreamer's parse functions turn text descriptions into the elements
 * described and return reference counts and errors correctly. Each test first initialises
 * GStreamer through the shared fixture. Results are checked by rendering a bin to Graphviz dot
 * text and searching it for element types, names and property values. Bad descriptions must
 * surface as GLib.GException carrying GStreamer's message and parse-error domain.
 */
namespace Gst.Tests;

// Build a pipeline from a text description.
public class PipelineTests
{
    public PipelineTests() => GstFixture.Init();

    /// <summary>
    /// Imported straight from GObject so the test can read the native floating flag of the returned
    /// object.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libgobject-2.0.so.0")]
    private static extern bool g_object_is_floating(IntPtr obj);

    [Fact]
    public void ParseLaunchBuildsThePipelineItDescribes()
    {
        var pipeline = Functions.ParseLaunch("fakesrc num-buffers=3 ! identity name=mid ! fakesink");
        var bin = Assert.IsAssignableFrom<Bin>(pipeline);
        // GStreamer's floating reference is taken over: the wrapper's is the only one left.
        var native = pipeline.Handle.DangerousGetHandle();
        Assert.False(g_object_is_floating(native));
        // In GObject's struct layout, ref_count is the 32-bit field just after the pointer-sized
        // type instance, so this reads the native reference count; 1 means no other holder exists.
        Assert.Equal(1, System.Runtime.InteropServices.Marshal.ReadInt32(native, IntPtr.Size));
        // With All details the dot text includes properties that differ from their defaults, which
        // is why num-buffers=3 can be found.
        var dot = Functions.DebugBinToDotData(bin, DebugGraphDetails.All);
        Assert.StartsWith("digraph pipeline", dot);
        Assert.Contains("GstFakeSrc", dot);
        Assert.Contains("num-buffers=3", dot);
        // The escaped \n is literal text in the dot label: the element type, then a backslash-n,
        // then the instance name given in the description.
        Assert.Contains("GstIdentity\\nmid", dot);
        Assert.Contains("GstFakeSink", dot);
        // Writes only where GST_DEBUG_DUMP_DOT_DIR was set before start-up; otherwise does nothing.
        Functions.DebugBinToDotFile(bin, DebugGraphDetails.All, "pipeline");
        Functions.DebugBinToDotFileWithTs(bin, DebugGraphDetails.All, "pipeline");
    }

    [Fact]
    public void BadDescriptionsThrowGStreamersError()
    {
        var error = Assert.Throws<GLib.GException>(() => Functions.ParseLaunch("nosuchelement"));
        Assert.Equal("no element \"nosuchelement\"", error.Message);
        // The domain is the quark GStreamer uses for parse errors, so callers can tell parse
        // failures from other GErrors.
        Assert.Equal(Functions.ParseErrorQuark(), error.Domain);
        Assert.Equal("syntax error", Assert.Throws<GLib.GException>(() => Functions.ParseLaunch("fakesrc ! ")).Message);
        // An empty argv has nothing to parse and fails rather than producing an empty pipeline.
        Assert.Equal("empty pipeline not allowed", Assert.Throws<GLib.GException>(() => Functions.ParseLaunchv(Array.Empty<string>())).Message);
        Assert.Throws<GLib.GException>(() => Functions.ParseLaunchv(new[] { "fakesrc", "!", "nosuchelement" }));
        // FatalErrors makes a missing element fail the whole parse; the context argument is passed
        // as null.
        Assert.Throws<GLib.GException>(() => Functions.ParseLaunchFull("fakesrc ! nosuchelement", null!, ParseFlags.FatalErrors));
        Assert.Throws<GLib.GException>(() => Functions.ParseBinFromDescriptionFull("identity ! nosuchelement", true, null!, ParseFlags.FatalErrors));
    }

    [Fact]
    public void FullAndArgvFormsFollowTheirArguments()
    {
        // A single element comes back as itself, not in a pipeline.
        var single = Functions.ParseLaunchFull("fakesink name=only", null!, ParseFlags.None);
        Assert.IsNotAssignableFrom<Bin>(single);
        Assert.Equal("only", single.Name);

        var argv = Assert.IsAssignableFrom<Bin>(Functions.ParseLaunchv(new[] { "fakesrc", "name=a", "!", "fakesink", "name=b" }));
        var dot = Functions.DebugBinToDotData(argv, DebugGraphDetails.MediaType);
        Assert.Contains("GstFakeSrc\\na", dot);
        Assert.Contains("GstFakeSink\\nb", dot);

        // NoSingleElementBins returns the lone element itself instead of a bin, even through the
        // bin-from-description call.
        var bare = Functions.ParseBinFromDescriptionFull("identity name=alone", false, null!, ParseFlags.NoSingleElementBins);
        Assert.Equal("alone", bare.Name);
        Assert.IsNotAssignableFrom<Bin>(bare);
    }

    [Fact]
    public void BinFromDescriptionGhostsUnlinkedPadsOnlyWhenAsked()
    {
        var ghosted = Assert.IsAssignableFrom<Bin>(Functions.ParseBinFromDescription("identity", true));
        var plain = Assert.IsAssignableFrom<Bin>(Functions.ParseBinFromDescription("identity", false));
        // Ghosting the identity's unlinked pads adds ghost pads, whose internal proxy pads appear
        // in the dot text under this name.
        Assert.Contains("_proxypad", Functions.DebugBinToDotData(ghosted, DebugGraphDetails.All));
        Assert.DoesNotContain("_proxypad", Functions.DebugBinToDotData(plain, DebugGraphDetails.All));
    }
}
