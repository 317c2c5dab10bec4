/*
 * These tests check that the fixture started GStreamer, read its version, and show that setting a
 * DLL resolver afterwards throws while repeated initialisation does no harm.
 */
namespace Gst.Tests;

// Start GStreamer and read its version.
public class StartTests
{
    public StartTests() => GstFixture.Init();

    [Fact]
    public void InitStartsGStreamerAndGivesItsVersion()
    {
        Assert.True(Functions.IsInitialized());
        Functions.Version(out var major, out var minor, out var micro, out _);
        Assert.Equal(1u, major);
        // Minor version 22 is the lowest these tests accept.
        Assert.True(minor >= 22);
        Assert.Equal($"GStreamer {major}.{minor}.{micro}", Functions.VersionString());
    }

    [Fact]
    public void CustomResolverAfterInitializationThrows()
    {
        // The fixture has already initialised the library, so installing a resolver now is
        // refused.
        var error = Assert.Throws<Exception>(() => Module.SetCustomDllImportResolver((_, _, _) => IntPtr.Zero));
        Assert.Contains("after initialization", error.Message);
    }

    [Fact]
    public void InitCheckAndInitAgainAreHarmless()
    {
        var argv = new[] { "program", "--gst-disable-segtrap" };
        // Once started, GStreamer leaves the arguments as they are.
        Assert.True(Functions.InitCheck(ref argv));
        Assert.Equal(2, argv.Length);
        // A second Application.Init leaves the library initialised and does not throw.
        Application.Init();
        Assert.True(Functions.IsInitialized());
    }
}
