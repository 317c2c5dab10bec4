/*
 * Checks that caps, caps features and formats survive a trip through text or registration. Each
 * test builds something through the Functions wrappers and compares what is printed or looked up.
 * The constructor runs the shared fixture set-up before every test, because xUnit makes a new
 * instance for each one. Details reads a format's native definition struct straight from the
 * pointer that FormatGetDetails returns.
 */
using System.Runtime.InteropServices;
using Gst.Internal;

namespace Gst.Tests;

// Caps, features and formats from text.
public class CapsTests
{
    public CapsTests() => GstFixture.Init();

    /// <summary>
    /// The null-forgiving operator means an unregistered format throws here rather than yielding a
    /// value, so callers pass only formats that exist.
    /// </summary>
    private static FormatDefinitionData Details(Format format)
        => Marshal.PtrToStructure<FormatDefinitionData>(Functions.FormatGetDetails(format)!.Handle.DangerousGetHandle());

    [Fact]
    public void CapsAndFeaturesParseAndPrintBack()
    {
        // The expected text is the input itself, so the assertion below demands a lossless round
        // trip, including the memory feature in parentheses and the spacing of the range.
        var caps = Functions.CapsFromString("video/x-raw(memory:GLMemory), format=(string)I420, width=(int)[ 16, 4096 ]");
        Assert.Equal("video/x-raw(memory:GLMemory), format=(string)I420, width=(int)[ 16, 4096 ]", caps.ToString());

        var features = Functions.CapsFeaturesFromString("memory:GLMemory, meta:GstVideoOverlayComposition");
        // The value is initialised to the caps-features GType first, so ValueSetCapsFeatures has a
        // value of the right type to fill.
        var value = new GObject.Value(CapsFeatures.GetGType());
        Functions.ValueSetCapsFeatures(value, features);
        // GStreamer prints features in a value as an escaped string.
        Assert.Equal("\"memory:GLMemory\\,\\ meta:GstVideoOverlayComposition\"", Functions.ValueSerialize(value));
        // IsCapsFeatures looks at the raw pointer's type: the features read back from the value
        // pass, while a caps pointer fails.
        Assert.True(Functions.IsCapsFeatures(Functions.ValueGetCapsFeatures(value).Handle.DangerousGetHandle()));
        Assert.False(Functions.IsCapsFeatures(caps.Handle.DangerousGetHandle()));
    }

    [Fact]
    public void MalformedTextGivesNull()
    {
        // Malformed text gives null instead of throwing: here a field with a type but no value,
        // and below a features list with an empty entry and an empty name after the colon.
        Assert.Null(Functions.CapsFromString("video/x-raw, width=(int)"));
        Assert.Null(Functions.CapsFeaturesFromString("memory:GLMemory,, meta:"));
        // EMPTY is valid caps text and prints back unchanged, so it is not treated as malformed.
        Assert.Equal("EMPTY", Functions.CapsFromString("EMPTY").ToString());
    }

    [Fact]
    public void StaticCapsBuildCapsFromTheirString()
    {
        var staticCaps = new StaticCaps { String = "audio/x-raw, rate=(int)48000, channels=(int)2" };
        var caps = staticCaps.Get();
        Assert.Equal("audio/x-raw, rate=(int)48000, channels=(int)2", caps!.ToString());
        // Get hands out the caps it built the first time.
        Assert.Equal(caps.Handle.DangerousGetHandle(), staticCaps.Get()!.Handle.DangerousGetHandle());
    }

    [Fact]
    public void RegisteredFormatIsFoundByNickDetailsAndDefinitions()
    {
        // A new format is numbered above the built-in Percent. A second registration with the same
        // nick returns that same format and ignores the new description.
        var format = Functions.FormatRegister("test-frames", "Frames counted by a test");
        Assert.True((int) format > (int) Format.Percent);
        Assert.Equal(format, Functions.FormatRegister("test-frames", "again"));
        Assert.Equal(format, Functions.FormatGetByNick("test-frames"));
        Assert.Equal("test-frames", Functions.FormatGetName(format));
        // The quark made from the format prints as its nick.
        Assert.Equal("test-frames", Functions.FormatToQuark(format).ToString());

        var details = Details(format);
        Assert.Equal(format, details.Value);
        Assert.Equal("test-frames", Marshal.PtrToStringUTF8(details.Nick));
        Assert.Equal("Frames counted by a test", Marshal.PtrToStringUTF8(details.Description));

        var nicks = new List<string>();
        // One GValue is reused on every round. Each item holds a pointer to a definition struct,
        // so the nick is read through GetPointer. The loop ends on any result other than Ok,
        // including the end of the list.
        var it = Functions.FormatIterateDefinitions();
        using var item = new GObject.Value();
        while (Gst.Internal.Iterator.Next(it.Handle, item.Handle) == Gst.Internal.IteratorResult.Ok)
            nicks.Add(Marshal.PtrToStringUTF8(Marshal.PtrToStructure<FormatDefinitionData>(item.GetPointer()).Nick)!);
        // The built-in default format comes first, and the registration above puts test-frames
        // somewhere among the rest.
        Assert.Equal("default", nicks[0]);
        Assert.Contains("test-frames", nicks);
    }

    [Fact]
    public void BuiltInAndUnknownFormats()
    {
        Assert.Equal(Format.Time, Functions.FormatGetByNick("time"));
        // An unknown nick maps to Undefined. An unregistered number has neither a name nor
        // details, so both calls give null.
        Assert.Equal(Format.Undefined, Functions.FormatGetByNick("no-such-format"));
        Assert.Null(Functions.FormatGetName((Format) 9999));
        Assert.Null(Functions.FormatGetDetails((Format) 9999));
    }
}
