namespace Gst.Tests;

// Job 5: build and read structures.
public class StructureTests
{
    private const string Text = "video, width=(int)640, framerate=(fraction)30/1, name=(string)cam";

    public StructureTests() => GstFixture.Init();

    [Fact]
    public void FromStringReadsEachFieldWithItsTypedGetter()
    {
        var s = Structure.FromString(Text, out var end);
        Assert.NotNull(s);
        Assert.Equal("", end);
        Assert.Equal("video", s.GetName());
        Assert.True(s.HasName("video"));
        Assert.True(s.GetInt("width", out var width));
        Assert.Equal(640, width);
        Assert.True(s.GetFraction("framerate", out var num, out var den));
        Assert.Equal((30, 1), (num, den));
        Assert.Equal("cam", s.GetString("name"));
        Assert.Equal("video, width=(int)640, framerate=(fraction)30/1, name=(string)cam;", s.ToString());
    }

    [Fact]
    public void Scratch()
    {
        var s = Structure.NewFromString(Text)!;
        Assert.Equal(3, s.NFields());
        Assert.Equal("framerate", s.NthFieldName(1));
        s.SetValue("live", new GObject.Value(true));
        Assert.True(s.GetBoolean("live", out var live) && live);
        s.SetValue("gain", new GObject.Value(1.5));
        Assert.True(s.GetDouble("gain", out var gain));
        Assert.Equal(1.5, gain);
        Assert.Equal(640, s.GetValue("width").GetInt());
        Assert.Null(s.GetValue("nope"));
        Assert.Null(s.GetString("width"));
        Assert.False(s.GetInt("name", out _));
        s.RemoveField("gain");
        Assert.False(s.HasField("gain"));
        Assert.Equal(4, s.NFields());

        var names = new List<string>();
        Assert.True(s.Foreach((q, v) => { names.Add(q.ToString()); return true; }));
        Assert.Equal(new[] { "width", "framerate", "name", "live" }, names);
        Assert.False(s.Foreach((q, v) => false));

        Assert.True(s.MapInPlace((q, v) => { if (q.ToString() == "width") v.Set(320); return true; }));
        Assert.True(s.GetInt("width", out var w));
        Assert.Equal(320, w);
        s.FilterAndMapInPlace((q, v) => q.ToString() != "live");
        Assert.False(s.HasField("live"));

        Assert.Equal("video, width=(int)320, framerate=(fraction)30/1, name=(string)cam;", s.Serialize(SerializeFlags.None));
        Assert.Equal("video, width=(int)320, framerate=(fraction)30/1, name=(string)cam;", s.SerializeFull(SerializeFlags.None));

        var a = Structure.NewFromString("video, width=(int)640")!;
        var b = Structure.NewFromString("video, width=(int)640")!;
        Assert.True(a.IsEqual(b));
        var range = Structure.NewFromString("video, width=(int)[ 1, 1000 ], height=(int)480")!;
        Assert.True(a.IsSubset(Structure.NewFromString("video, width=(int)[ 1, 1000 ]")!));
        Assert.False(range.IsSubset(a));
        var i = a.Intersect(range);
        Assert.NotNull(i);
        Assert.Equal("video, width=(int)640, height=(int)480;", i!.ToString());
        Assert.Null(a.Intersect(Structure.NewFromString("video, width=(int)[ 700, 1000 ]")!));

        Assert.Null(Structure.NewFromString("video, width=(int)"));
        Assert.Null(Structure.FromString("1video", out _));
        Assert.Null(Structure.NewFromString(""));
    }

    [Fact]
    public void ScratchIdStr()
    {
        var s = Structure.NewFromString(Text)!;
        var id = s.IdStrNthFieldName(0);
        Assert.True(s.IdStrHasField(id));
        Assert.Equal(640, s.IdStrGetValue(id).GetInt());
        Assert.Equal(GObject.Type.Int, s.IdStrGetFieldType(id));
        Assert.True(s.IdStrHasFieldTyped(id, GObject.Type.Int));
        var name = s.GetNameIdStr();
        var e = Structure.NewIdStrEmpty(name);
        Assert.Equal("video", e.GetName());
        e.IdStrSetValue(id, new GObject.Value(5));
        Assert.True(e.GetInt("width", out var w) && w == 5);
        e.IdStrRemoveField(id);
        Assert.Equal(0, e.NFields());
        var names = new List<string>();
        s.ForeachIdStr((f, v) => { names.Add(Structure.NewIdStrEmpty(f).GetName()); return true; });
        Assert.Equal(new[] { "width", "framerate", "name" }, names);
        s.MapInPlaceIdStr((f, v) => true);
        s.FilterAndMapInPlaceIdStr((f, v) => !f.Equals(id));

        var st = Structure.NewStaticStrEmpty("audio");
        st.SetValueStaticStr("rate", new GObject.Value(48000));
        st.SetNameStaticStr("audio2");
        Assert.Equal("audio2, rate=(int)48000;", st.ToString());
        st.TakeValueStaticStr("channels", new GObject.Value(2));
        Assert.True(st.IsWritable());
    }
}
public class StructureScratch
{
    public StructureScratch() => GstFixture.Init();

    [Fact]
    public void More()
    {
        var s = Structure.NewFromString("x, a=(uint)7, b=(gint64)-5, c=(guint64)9, t=(guint64)1000, f=(GstFlagSet)00000003:0000000f, d=(datetime)2020-01-02T03:04:05Z, e=(GstFormat)time")!;
        Assert.Equal(GObject.Type.UInt, s.GetFieldType("a"));
        Assert.True(s.GetUint("a", out var a)); Assert.Equal(7u, a);
        Assert.True(s.GetInt64("b", out var b)); Assert.Equal(-5, b);
        Assert.True(s.GetUint64("c", out var c)); Assert.Equal(9ul, c);
        Assert.True(s.GetClockTime("t", out var t)); Assert.Equal(1000ul, (ulong)t);
        Assert.True(s.GetFlagset("f", out var ff, out var fm)); Assert.Equal((3u, 15u), (ff, fm));
        Assert.True(s.GetDateTime("d", out var dt)); 
        Assert.True(s.GetEnum("e", GObject.Type.FromName("GstFormat"), out var e)); Assert.Equal(3, e);
        var copy = s.Copy();
        Assert.True(copy.IsEqual(s));
        copy.SetName("y");
        Assert.Equal("x", s.GetName());
        Assert.Equal(GLib.Quark.FromString("y"), copy.GetNameId());
        copy.RemoveAllFields();
        Assert.Equal(0, copy.NFields());
        copy.TakeValue("z", new GObject.Value(3));
        Assert.True(copy.GetInt("z", out var z) && z == 3);
        copy.IdTakeValue(GLib.Quark.FromString("w"), new GObject.Value(4));
        Assert.Equal(4, copy.IdGetValue(GLib.Quark.FromString("w")).GetInt());
        copy.IdSetValue(GLib.Quark.FromString("w"), new GObject.Value(6));
        Assert.True(copy.IdHasField(GLib.Quark.FromString("w")));
        Assert.True(copy.IdHasFieldTyped(GLib.Quark.FromString("w"), GObject.Type.Int));
        Assert.Equal("y, z=(int)3, w=(int)6;", copy.ToString());
        var n = Structure.NewIdEmpty(GLib.Quark.FromString("q"));
        Assert.Equal("q", n.GetName());
        var arr = GObject.ValueArray.New(2);
        arr.Append(new GObject.Value(1)); arr.Append(new GObject.Value(2));
        n.SetArray("arr", arr);
        n.SetList("lst", arr);
        Assert.Equal("q, arr=(int)< 1, 2 >, lst=(int){ 1, 2 };", n.ToString());
        var fx = Structure.NewFromString("v, w=(int)[1,100], r=(fraction)[1/1, 60/1], s={a,b}, bo={true,false}, d=(double)[1.0,5.0]")!;
        Assert.True(fx.FixateFieldNearestInt("w", 50));
        Assert.True(fx.FixateFieldNearestFraction("r", 30, 1));
        Assert.True(fx.FixateFieldString("s", "b"));
        Assert.True(fx.FixateFieldBoolean("bo", false));
        Assert.True(fx.FixateFieldNearestDouble("d", 2.5));
        Assert.Equal("v, w=(int)50, r=(fraction)30/1, s=(string)b, bo=(boolean)false, d=(double)2.5;", fx.ToString());
        Assert.False(fx.FixateField("nope"));
        var fy = Structure.NewFromString("v, w=(int)[1,100]")!;
        fy.Fixate();
        Assert.Equal("v, w=(int)1;", fy.ToString());
        Assert.True(fy.CanIntersect(Structure.NewFromString("v, w=(int)1")!));
        Assert.False(fy.CanIntersect(Structure.NewFromString("v, w=(int)2")!));
        var ids = Structure.NewIdStrEmpty(s.GetNameIdStr());
        ids.SetNameIdStr(copy.GetNameIdStr());
        Assert.Equal("y", ids.GetName());
        ids.IdStrTakeValue(s.IdStrNthFieldName(0), new GObject.Value(8u));
        Assert.Equal("y, a=(uint)8;", ids.ToString());
        Assert.Equal("x, a=(uint)7", Structure.NewFromString("x, a=(uint)7")!.Serialize(SerializeFlags.BackwardCompat).TrimEnd(';'));
    }
}
