/*
 * Checks that the enum-to-name, enum-to-quark and flag helpers return GStreamer's own strings and
 * flags. It also checks that the error domain quarks and default error messages read as expected.
 * Each assertion is one call with fixed input and output, so a mismatch points straight at one
 * binding's handling of an enum, string or quark.
 */
namespace Gst.Tests;

// Names of enum values and error domains.
public class NameTests
{
    public NameTests() => GstFixture.Init();

    [Fact]
    public void EnumValuesHaveGStreamersNames()
    {
        Assert.Equal("not-linked", Functions.FlowGetName(FlowReturn.NotLinked));
        Assert.Equal("NULL->READY", Functions.StateChangeGetName(StateChange.NullToReady));
        Assert.Equal("eos", Functions.EventTypeGetName(EventType.Eos));
        Assert.Equal("accept-caps", Functions.QueryTypeGetName(QueryType.AcceptCaps));
        Assert.Equal("state-changed", Functions.MessageTypeGetName(MessageType.StateChanged));
        Assert.Equal("pull", Functions.PadModeGetName(PadMode.Pull));
        Assert.Equal("angle", Functions.TocEntryTypeGetNick(TocEntryType.Angle));
        Assert.Equal("was linked", Pad.LinkGetName(PadLinkReturn.WasLinked));
        // A value GStreamer does not know.
        Assert.Equal("unknown", Functions.FlowGetName((FlowReturn) (-55)));
        // An unknown flow value has no quark, so its quark value is 0.
        Assert.Equal(0u, Functions.FlowToQuark((FlowReturn) (-55)).Value);
    }

    [Fact]
    public void QuarksAndFlagsFollowTheTypes()
    {
        Assert.Equal("not-negotiated", Functions.FlowToQuark(FlowReturn.NotNegotiated).ToString());
        Assert.Equal("flush-start", Functions.EventTypeToQuark(EventType.FlushStart).ToString());
        Assert.Equal("duration", Functions.QueryTypeToQuark(QueryType.Duration).ToString());
        Assert.Equal("buffering", Functions.MessageTypeToQuark(MessageType.Buffering).ToString());

        // EOS travels downstream, is serialized and is sticky.
        Assert.Equal(EventTypeFlags.Downstream | EventTypeFlags.Serialized | EventTypeFlags.Sticky, Functions.EventTypeGetFlags(EventType.Eos));
        Assert.Equal(QueryTypeFlags.Upstream | QueryTypeFlags.Downstream, Functions.QueryTypeGetFlags(QueryType.Position));
        // Only the relative order is compared: stream-start comes before caps among sticky events.
        Assert.True(Functions.EventTypeToStickyOrdering(EventType.StreamStart) < Functions.EventTypeToStickyOrdering(EventType.Caps));
    }

    [Fact]
    public void ErrorDomainsAndMessages()
    {
        Assert.Equal("gst-core-error-quark", Functions.CoreErrorQuark().ToString());
        Assert.Equal("gst-library-error-quark", Functions.LibraryErrorQuark().ToString());
        Assert.Equal("gst-resource-error-quark", Functions.ResourceErrorQuark().ToString());
        Assert.Equal("gst-stream-error-quark", Functions.StreamErrorQuark().ToString());
        // The parse and plugin domains use underscore names, unlike the hyphenated names of the
        // other domains.
        Assert.Equal("gst_parse_error", Functions.ParseErrorQuark().ToString());
        Assert.Equal("gst_plugin_error", Functions.PluginErrorQuark().ToString());
        Assert.Equal("gst-uri-error-quark", Functions.UriErrorQuark().ToString());

        // Code 1 in the core domain maps to the general core error message.
        Assert.Equal("GStreamer encountered a general core library error.", Functions.ErrorGetMessage(Functions.CoreErrorQuark(), 1));
        // An unknown code falls back to a message naming both the domain and the code.
        Assert.Equal("No standard error message for domain gst-stream-error-quark and code 999.", Functions.ErrorGetMessage(Functions.StreamErrorQuark(), 999));
    }
}
