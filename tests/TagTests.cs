/*
 * Checks the tag registry queries and the tag-list value helpers against tags that GStreamer
 * registers. The Tags helper builds a TagList by deserializing text into a GValue of the TagList
 * type and extracting it. Tag lists therefore come from the same text syntax as structures.
 * Unknown tag names are shown to give fallback answers, not failures.
 */
namespace Gst.Tests;

// Tags.
public class TagTests
{
    public TagTests() => GstFixture.Init();

    private static TagList Tags(string text)
    {
        var value = new GObject.Value(TagList.GetGType());
        // If deserialization fails, the assertion stops the test before extraction.
        Assert.True(Functions.ValueDeserialize(value, text));
        return value.Extract<TagList>();
    }

    [Fact]
    public void KnownTagsAnswerWithTheirRegistration()
    {
        Assert.True(Functions.TagExists("title"));
        Assert.Equal("title", Functions.TagGetNick("title"));
        Assert.Equal("commonly used title", Functions.TagGetDescription("title"));
        Assert.Equal(GObject.Type.String, Functions.TagGetType("title"));
        Assert.Equal(TagFlag.Meta, Functions.TagGetFlag("title"));
        Assert.False(Functions.TagIsFixed("title"));

        // duration is reported as fixed, while title is not.
        Assert.True(Functions.TagIsFixed("duration"));
    }

    [Fact]
    public void NameThatIsNotATag()
    {
        const string name = "not-a-tag";
        Assert.False(Functions.TagExists(name));
        // For an unknown name the nick falls back to the name itself. The other queries give null,
        // Invalid or Undefined.
        Assert.Equal(name, Functions.TagGetNick(name));
        Assert.Null(Functions.TagGetDescription(name));
        Assert.Equal(GObject.Type.Invalid, Functions.TagGetType(name));
        Assert.Equal(TagFlag.Undefined, Functions.TagGetFlag(name));
        Assert.False(Functions.TagIsFixed(name));
    }

    [Fact]
    public void ListValuesAreCopiedAndMerged()
    {
        var tags = Tags("taglist, title=(string){ \"first\", \"second\" }, duration=(guint64)5000");
        // A tag holding two strings is copied as one value, with the strings joined by a comma and
        // a space.
        Assert.True(Functions.TagListCopyValue(out var title, tags, "title"));
        Assert.Equal("first, second", title.GetString());
        Assert.True(Functions.TagListCopyValue(out var duration, tags, "duration"));
        Assert.Equal(5000UL, duration.GetUint64());
        // A tag absent from the list gives false.
        Assert.False(Functions.TagListCopyValue(out _, tags, "artist"));

        var list = new GObject.Value();
        // Init turns the empty GValue into a list, with room reserved for two values.
        ValueList.Init(list, 2);
        ValueList.AppendValue(list, new GObject.Value("one"));
        ValueList.AppendValue(list, new GObject.Value("two"));
        Functions.TagMergeStringsWithComma(out var joined, list);
        Assert.Equal("one, two", joined.GetString());
        Functions.TagMergeUseFirst(out var first, list);
        Assert.Equal("one", first.GetString());
    }
}
