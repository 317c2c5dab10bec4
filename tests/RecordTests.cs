/*
 * These tests build contexts, samples and streams from values, read each part back, then change
 * the parts through setters or writable structures and read them again. Tags turns text into a
 * TagList by deserialising it into a GValue of the TagList type, and Title reads the title tag
 * from a tag list or gives null. Null arguments are checked to come back as null parts, and a
 * stream made without an id gets one from GStreamer.
 */
namespace Gst.Tests;

// Contexts, samples and streams.
public class RecordTests
{
    public RecordTests() => GstFixture.Init();

    private static Caps CapsOf(string text) => Functions.CapsFromString(text);

    private static TagList Tags(string text)
    {
        var value = new GObject.Value(TagList.GetGType());
        // Deserialising fails, and the test stops, if the text is not a valid tag list.
        Assert.True(Functions.ValueDeserialize(value, text));
        // The boxed pointer returned by GetBoxed still belongs to value, so it is wrapped with
        // FromUnowned rather than taken over.
        return new TagList(Gst.Internal.TagListOwnedHandle.FromUnowned(value.GetBoxed()));
    }

    private static string? Title(TagList? tags) =>
        tags is not null && Functions.TagListCopyValue(out var title, tags, "title") ? title.GetString() : null;

    [Fact]
    public void ContextKeepsTypePersistenceAndWrittenFields()
    {
        var context = Context.New("my.display", true);
        Assert.Equal("my.display", context.GetContextType());
        Assert.True(context.HasContextType("my.display"));
        Assert.False(context.HasContextType("other"));
        Assert.True(context.IsPersistent());
        // The second argument alone decides persistence.
        Assert.False(Context.New("my.display", false).IsPersistent());

        // A field written through the writable structure shows up in GetStructure and survives
        // Copy.
        context.WritableStructure().SetValue("answer", new GObject.Value(42));
        Assert.True(context.GetStructure().GetInt("answer", out var answer));
        Assert.Equal(42, answer);
        Assert.True(context.Copy().GetStructure().GetInt("answer", out var copied));
        Assert.Equal(42, copied);
    }

    [Fact]
    public void SampleGivesBackItsPartsAndSettersReplaceThem()
    {
        var buffer = new Buffer(Gst.Internal.Buffer.New());
        var segment = Segment.New();
        segment.Init(Format.Time);
        segment.Start = 5;
        var sample = Sample.New(buffer, CapsOf("video/x-raw, width=(int)320"), segment, Structure.NewFromString("info, n=(int)7"));
        // The sample gives back the buffer it was built with.
        Assert.Equal(buffer, sample.GetBuffer());
        Assert.Equal("video/x-raw, width=(int)320", sample.GetCaps()!.ToString());
        Assert.True(sample.GetSegment().IsEqual(segment));
        Assert.Equal("info, n=(int)7;", sample.GetInfo()!.ToString());
        // Only a buffer was given, so the buffer list is absent.
        Assert.Null(sample.GetBufferList());

        var other = new Buffer(Gst.Internal.Buffer.New());
        sample.SetBuffer(other);
        sample.SetCaps(CapsOf("audio/x-raw"));
        var bytes = Segment.New();
        bytes.Init(Format.Bytes);
        sample.SetSegment(bytes);
        // Replacing the info reports success.
        Assert.True(sample.SetInfo(Structure.NewFromString("other, a=(int)1")));
        Assert.Equal(other, sample.GetBuffer());
        Assert.Equal("audio/x-raw", sample.GetCaps()!.ToString());
        Assert.Equal(Format.Bytes, sample.GetSegment().Format);
        // A copy of the sample keeps the replaced info.
        Assert.Equal("other, a=(int)1;", sample.Copy().GetInfo()!.ToString());

        // Every part of a sample may be null.
        var empty = Sample.New(null, null, null, null);
        Assert.Null(empty.GetBuffer());
        Assert.Null(empty.GetCaps());
        Assert.Null(empty.GetInfo());
    }

    [Fact]
    public void StreamGivesBackItsPartsAndSettersChangeThem()
    {
        var stream = Stream.New("sid-1", CapsOf("video/x-raw"), StreamType.Video, StreamFlags.Sparse | StreamFlags.Select);
        Assert.Equal("sid-1", stream.GetStreamId());
        Assert.Equal("video/x-raw", stream.GetCaps()!.ToString());
        Assert.Equal(StreamType.Video, stream.GetStreamType());
        Assert.Equal(StreamFlags.Sparse | StreamFlags.Select, stream.GetStreamFlags());
        // A new stream has no tags until SetTags is called.
        Assert.Null(stream.GetTags());

        stream.SetTags(Tags("taglist, title=(string)Hello"));
        Assert.Equal("Hello", Title(stream.GetTags()));
        stream.SetStreamType(StreamType.Audio);
        stream.SetStreamFlags(StreamFlags.Unselect);
        stream.SetCaps(CapsOf("audio/x-raw"));
        // The property forms reflect the setter changes, while the stream id stays as created.
        Assert.Equal(StreamType.Audio, stream.StreamType);
        Assert.Equal(StreamFlags.Unselect, stream.StreamFlags);
        Assert.Equal("audio/x-raw", stream.Caps!.ToString());
        Assert.Equal("sid-1", stream.StreamId);

        Assert.Equal("video", Functions.StreamTypeGetName(StreamType.Video));
        Assert.Equal("container", Functions.StreamTypeGetName(StreamType.Container));
        // without an id GStreamer makes one up
        Assert.False(string.IsNullOrEmpty(Stream.New(null, null, StreamType.Text, StreamFlags.None).GetStreamId()));
    }
}
