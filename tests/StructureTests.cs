/*
 * Exercises the Structure wrapper end to end. Each test parses or builds a structure, changes or
 * queries it, and checks the result against the text that ToString prints. Typed getters report
 * success through their boolean and fill out parameters, while missing or mismatched fields give
 * false or null. Fields keep insertion order, and the whole-string comparisons rely on that. The
 * IdStr and StaticStr variants are checked to reach the same fields as the plain string forms.
 */
namespace Gst.Tests;

// Build and read structures.
public class StructureTests
{
    /// <summary>
    /// Three fields of different types. The printed form of a structure adds a trailing ';', so the
    /// comparisons below use Text + ";".
    /// </summary>
    private const string Text = "video, width=(int)640, framerate=(fraction)30/1, name=(string)cam";

    /// <summary>
    /// xUnit builds a fresh instance for every test, so the fixture's initialization runs before
    /// each one.
    /// </summary>
    public StructureTests() => GstFixture.Init();

    [Fact]
    public void FromStringReadsEachFieldWithItsTypedGetter()
    {
        // The out parameter receives the unparsed remainder, so an empty string means the whole
        // text was consumed.
        var s = Structure.FromString(Text, out var end);
        Assert.NotNull(s);
        Assert.Equal("", end);
        Assert.True(s.HasName("video"));
        Assert.True(s.GetInt("width", out var width));
        Assert.Equal(640, width);
        Assert.True(s.GetFraction("framerate", out var num, out var den));
        Assert.Equal((30, 1), (num, den));
        Assert.Equal("cam", s.GetString("name"));
        // ToString, string interpolation and Serialize with no flags all print the same text.
        Assert.Equal(Text + ";", s.ToString());
        Assert.Equal(Text + ";", $"{s}");
        Assert.Equal(Text + ";", s.Serialize(SerializeFlags.None));
    }

    [Fact]
    public void FieldsAreSetRemovedVisitedAndMapped()
    {
        // NewFromString returns null on malformed text. This input parses, so the result is taken
        // as non-null.
        var s = Structure.NewFromString(Text)!;
        s.SetValue("live", new GObject.Value(true));
        s.SetValue("gain", new GObject.Value(1.5));
        Assert.True(s.GetBoolean("live", out var live) && live);
        Assert.True(s.GetDouble("gain", out var gain));
        Assert.Equal(1.5, gain);
        s.RemoveField("gain");
        Assert.False(s.HasField("gain"));
        // After gain is removed the fields are width, framerate, name and live, in insertion
        // order. That gives a count of 4 and framerate at index 1.
        Assert.Equal(4, s.NFields());
        Assert.Equal("framerate", s.NthFieldName(1));

        var names = new List<string>();
        // Foreach visits the fields in order and returns true only when every callback returns
        // true.
        Assert.True(s.Foreach((field, _) => { names.Add(field.ToString()); return true; }));
        Assert.Equal(["width", "framerate", "name", "live"], names);
        // A callback returning false stops the walk and makes Foreach return false.
        Assert.False(s.Foreach((_, _) => false));

        // The callback rewrites values through the passed reference, so width goes from 640 to
        // 320.
        Assert.True(s.MapInPlace((field, value) => { if (field.ToString() == "width") value.Set(320); return true; }));
        // Every field whose callback returns false is dropped, which removes live and leaves the
        // original three fields.
        s.FilterAndMapInPlace((field, _) => field.ToString() != "live");
        Assert.Equal("video, width=(int)320, framerate=(fraction)30/1, name=(string)cam;", s.ToString());
    }

    [Fact]
    public void MissingFieldsWrongTypesAndMalformedTextGiveNullOrFalse()
    {
        var s = Structure.NewFromString(Text)!;
        Assert.Null(s.GetValue("nope"));
        // Getters check the stored type. An int field read as a string gives null, and a string
        // read as an int or an int read as a fraction gives false.
        Assert.Null(s.GetString("width"));
        Assert.False(s.GetInt("name", out _));
        Assert.False(s.GetFraction("width", out _, out _));
        // A type with no value, an empty string and a name starting with a digit are all refused.
        Assert.Null(Structure.NewFromString("video, width=(int)"));
        Assert.Null(Structure.NewFromString(""));
        Assert.Null(Structure.FromString("1video", out _));
    }

    [Fact]
    public void OtherTypedGettersReadTheirFields()
    {
        // Each field has an explicit type so the matching getter can read it. The flagset text is
        // the flags, a colon, then the mask, in hex.
        var s = Structure.NewFromString("x, a=(uint)7, b=(gint64)-5, c=(guint64)9, t=(guint64)1000, "
            + "f=(GstFlagSet)00000003:0000000f, d=(datetime)2020-01-02T03:04:05Z, e=(GstFormat)time")!;
        Assert.Equal(GObject.Type.UInt, s.GetFieldType("a"));
        Assert.True(s.GetUint("a", out var a) && a == 7);
        Assert.True(s.GetInt64("b", out var b) && b == -5);
        Assert.True(s.GetUint64("c", out var c) && c == 9);
        Assert.True(s.GetClockTime("t", out var t) && t == 1000);
        Assert.True(s.GetFlagset("f", out var flags, out var mask));
        Assert.Equal((3u, 15u), (flags, mask));
        Assert.True(s.GetDateTime("d", out _));
        // GetEnum is given the enum's GType and returns the numeric value, which is compared with
        // Format.Time cast to int.
        Assert.True(s.GetEnum("e", GObject.Type.FromName("GstFormat"), out var e));
        Assert.Equal((int)Format.Time, e);
    }

    [Fact]
    public void EqualitySubsetAndIntersectionAnswerAsGStreamer()
    {
        var a = Structure.NewFromString("video, width=(int)640")!;
        var range = Structure.NewFromString("video, width=(int)[ 1, 1000 ], height=(int)480")!;
        Assert.True(a.IsEqual(Structure.NewFromString("video, width=(int)640")!));
        Assert.False(a.IsEqual(Structure.NewFromString("video, width=(int)641")!));
        // 640 lies inside [ 1, 1000 ], so a is a subset of the range.
        Assert.True(a.IsSubset(Structure.NewFromString("video, width=(int)[ 1, 1000 ]")!));
        // The width range holds far more than 640, so the range structure is not a subset of a.
        Assert.False(range.IsSubset(a));
        // The intersection narrows width to 640 and keeps height, which only the range defines.
        Assert.Equal("video, width=(int)640, height=(int)480;", a.Intersect(range)!.ToString());
        var disjoint = Structure.NewFromString("video, width=(int)[ 700, 1000 ]")!;
        // 640 is outside [ 700, 1000 ], so there is no intersection, and CanIntersect agrees.
        Assert.Null(a.Intersect(disjoint));
        Assert.False(a.CanIntersect(disjoint));
    }

    [Fact]
    public void FixateChoosesTheNearestValues()
    {
        // Every field starts unfixed: ranges, a string list and a boolean list. x is left for
        // Fixate to settle.
        var s = Structure.NewFromString("v, w=(int)[1,100], r=(fraction)[1/1, 60/1], s={a,b}, bo={true,false}, d=(double)[1.0,5.0], x=(int)[3,9]")!;
        Assert.True(s.FixateFieldNearestInt("w", 50));
        Assert.True(s.FixateFieldNearestFraction("r", 30, 1));
        Assert.True(s.FixateFieldString("s", "b"));
        Assert.True(s.FixateFieldBoolean("bo", false));
        Assert.True(s.FixateFieldNearestDouble("d", 2.5));
        // Fixating a field that does not exist returns false.
        Assert.False(s.FixateField("nope"));
        // Fixate settles what remains, so x in [3,9] becomes its lowest value, 3.
        s.Fixate();
        Assert.Equal("v, w=(int)50, r=(fraction)30/1, s=(string)b, bo=(boolean)false, d=(double)2.5, x=(int)3;", s.ToString());
    }

    [Fact]
    public void IdStrAndStaticStrFormsReachTheSameFields()
    {
        var s = Structure.NewFromString(Text)!;
        var width = s.IdStrNthFieldName(0);
        Assert.True(s.IdStrHasField(width));
        Assert.True(s.IdStrHasFieldTyped(width, GObject.Type.Int));
        Assert.Equal(GObject.Type.Int, s.IdStrGetFieldType(width));
        Assert.Equal(640, s.IdStrGetValue(width).GetInt());

        // An empty structure built from the source's name id prints as video with no fields.
        var e = Structure.NewIdStrEmpty(s.GetNameIdStr());
        Assert.Equal("video", e.GetName());
        e.IdStrSetValue(width, new GObject.Value(5));
        // Index 2 of the source is name, so this adds name=x after width.
        e.IdStrTakeValue(s.IdStrNthFieldName(2), new GObject.Value("x"));
        Assert.Equal("video, width=(int)5, name=(string)x;", e.ToString());
        e.IdStrRemoveField(width);
        Assert.False(e.HasField("width"));

        var names = new List<string>();
        // A field id is turned into text by naming an empty structure with it and reading that
        // name back.
        Assert.True(s.ForeachIdStr((field, _) => { names.Add(Structure.NewIdStrEmpty(field).GetName()); return true; }));
        Assert.Equal(["width", "framerate", "name"], names);
        // Only width has int type, so only width becomes 1.
        Assert.True(s.MapInPlaceIdStr((field, value) => { if (value.Type == GObject.Type.Int) value.Set(1); return true; }));
        s.FilterAndMapInPlaceIdStr((field, _) => Structure.NewIdStrEmpty(field).GetName() != "name");
        Assert.Equal("video, width=(int)1, framerate=(fraction)30/1;", s.ToString());

        var st = Structure.NewStaticStrEmpty("audio");
        st.SetValueStaticStr("rate", new GObject.Value(48000));
        st.TakeValueStaticStr("channels", new GObject.Value(2));
        st.SetNameStaticStr("sound");
        Assert.Equal("sound, rate=(int)48000, channels=(int)2;", st.ToString());
        Assert.True(st.IsWritable());
    }

    [Fact]
    public void StrictSerializationRefusesAPointer()
    {
        var s = Structure.NewEmpty("o");
        s.SetValue("p", new GObject.Value(GObject.Type.Pointer));
        Assert.Equal("o, p=(gpointer)NULL;", s.SerializeFull(SerializeFlags.None));
        // Strict mode refuses the pointer field and returns null. An int-only structure serializes
        // the same as without the flag.
        Assert.Null(s.SerializeFull(SerializeFlags.Strict));
        Assert.Equal("x, a=(int)1;", Structure.NewFromString("x, a=(int)1")!.SerializeFull(SerializeFlags.Strict));
    }
}
