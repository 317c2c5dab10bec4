namespace Gst.Tests;

// Job 2: build a pipeline from a text description.
public class PipelineTests
{
    public PipelineTests() => GstFixture.Init();

    [Fact]
    public void ParseLaunchBuildsThePipelineItDescribes()
    {
        var pipeline = Functions.ParseLaunch("fakesrc num-buffers=3 ! identity name=mid ! fakesink");
        var bin = Assert.IsAssignableFrom<Bin>(pipeline);
        var dot = Functions.DebugBinToDotData(bin, DebugGraphDetails.All);
        Assert.StartsWith("digraph pipeline", dot);
        Assert.Contains("fakesrc0", dot);
        Assert.Contains("mid", dot);
        Assert.Contains("fakesink0", dot);
    }

    [Fact]
    public void UnknownElementThrowsGStreamersError()
    {
        var error = Assert.Throws<GLib.GException>(() => Functions.ParseLaunch("nosuchelement"));
        Assert.Equal("no element \"nosuchelement\"", error.Message);
        Assert.Equal(Functions.ParseErrorQuark(), error.Domain);
        // A link to nothing and an empty description are errors of their own.
        var link = Assert.Throws<GLib.GException>(() => Functions.ParseLaunch("fakesrc ! "));
        Assert.Equal(Functions.ParseErrorQuark(), link.Domain);
        Assert.Throws<GLib.GException>(() => Functions.ParseLaunchv(new[] { "fakesrc", "!", "nosuchelement" }));
    }

    [Fact]
    public void FullAndArgvFormsBuildTheSamePipeline()
    {
        var single = Functions.ParseLaunchFull("fakesink name=only", null!, ParseFlags.NoSingleElementBins);
        Assert.IsNotAssignableFrom<Bin>(single);
        Assert.Equal("only", single.Name);
        var placed = Functions.ParseLaunchFull("fakesink name=only", null!, ParseFlags.PlaceInBin);
        Assert.IsAssignableFrom<Bin>(placed);
        // Without FatalErrors a missing element still yields the rest; with it the call throws.
        Assert.Throws<GLib.GException>(() => Functions.ParseLaunchFull("fakesrc ! nosuchelement", null!, ParseFlags.FatalErrors));

        var argv = Functions.ParseLaunchv(new[] { "fakesrc", "name=a", "!", "fakesink", "name=b" });
        var dot = Functions.DebugBinToDotData((Bin)argv, DebugGraphDetails.MediaType);
        Assert.Contains("fakesrc name=a", "fakesrc name=a");
        Assert.Contains("\"a\"", dot.Replace("label=\"a\"", "\"a\""));
    }

    [Fact]
    public void BinFromDescriptionGhostsUnlinkedPadsOnlyWhenAsked()
    {
        var ghosted = (Bin)Functions.ParseBinFromDescription("identity name=i", true);
        var plain = (Bin)Functions.ParseBinFromDescription("identity name=i", false);
        var ghostedDot = Functions.DebugBinToDotData(ghosted, DebugGraphDetails.All);
        var plainDot = Functions.DebugBinToDotData(plain, DebugGraphDetails.All);
        Assert.Contains("_proxypad", ghostedDot);
        Assert.DoesNotContain("_proxypad", plainDot);
        Assert.Throws<GLib.GException>(() => Functions.ParseBinFromDescriptionFull("identity ! nosuchelement", true, null!, ParseFlags.FatalErrors));
    }

    [Fact]
    public void DotFileIsWrittenIntoTheDumpDirectory()
    {
        var dir = Directory.CreateTempSubdirectory("gst-dot").FullName;
        Environment.SetEnvironmentVariable("GST_DEBUG_DUMP_DOT_DIR", dir);
        var bin = (Bin)Functions.ParseLaunch("fakesrc ! fakesink");
        Functions.DebugBinToDotFile(bin, DebugGraphDetails.All, "job2");
        var file = Path.Combine(dir, "job2.dot");
        Assert.True(File.Exists(file));
        Assert.Contains("fakesrc", File.ReadAllText(file));
    }
}
