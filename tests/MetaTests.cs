/*
 * Registers custom and API meta types and checks their info, tags and structures on buffers.
 * Custom metas are added and fetched through Gst.Internal buffer calls, and the returned handles
 * are copied into CustomMeta wrappers whose structure holds an int field "frame". The transform
 * given at registration runs when a buffer is copied. It adds a fresh meta to the copy with the
 * frame increased by one, so a frame of 42 reads 43 on the copy.
 */
namespace Gst.Tests;

// Register and describe metas.
public class MetaTests
{
    public MetaTests() => GstFixture.Init();

    [Fact]
    public void CustomMetaOnABufferCarriesItsStructure()
    {
        // The transform adds the meta to the copy, one frame further on.
        var info = Meta.RegisterCustom("JdMarkerMeta", ["video", "marker"], (transbuf, meta, _, _, _) =>
        {
            // The frame is read from the source buffer's meta, 42 in this test.
            meta.GetStructure().GetInt("frame", out var frame);
            // The copy gets its own meta under the same registered name, and the next lines write
            // the incremented frame into it.
            var added = new CustomMeta(Gst.Internal.Buffer.AddCustomMeta(transbuf.Handle, GLib.Internal.NonNullableUtf8StringOwnedHandle.Create("JdMarkerMeta")).Copy());
            using var next = new GObject.Value(frame + 1);
            added.GetStructure().SetValue("frame", next);
            // Returning true reports that the transform succeeded.
            return true;
        });
        Assert.True(info.IsCustom());
        Assert.True(Functions.MetaGetInfo("JdMarkerMeta")!.IsCustom());
        // Registering a custom meta also registers an API type named with a "-api" suffix, which
        // carries the tags in the order given.
        Assert.Equal(new[] { "video", "marker" }, Meta.ApiTypeGetTags(GObject.Type.FromName("JdMarkerMeta-api")));

        var buffer = new Buffer(Gst.Internal.Buffer.New());
        var meta = new CustomMeta(Gst.Internal.Buffer.AddCustomMeta(buffer.Handle, GLib.Internal.NonNullableUtf8StringOwnedHandle.Create("JdMarkerMeta")).Copy());
        Assert.True(meta.HasName("JdMarkerMeta"));
        Assert.False(meta.HasName("Other"));
        using var value = new GObject.Value(42);
        // SetValue writes into the meta's own structure, so a later GetCustomMeta on the same
        // buffer sees 42.
        meta.GetStructure().SetValue("frame", value);

        var found = new CustomMeta(Gst.Internal.Buffer.GetCustomMeta(buffer.Handle, GLib.Internal.NonNullableUtf8StringOwnedHandle.Create("JdMarkerMeta")).Copy());
        Assert.True(found.GetStructure().GetInt("frame", out var frame));
        Assert.Equal(42, frame);

        // Copying the buffer runs the registered transform, giving 42 + 1 = 43 on the copy.
        var copy = new Buffer(Gst.Internal.Buffer.Copy(buffer.Handle));
        var copied = new CustomMeta(Gst.Internal.Buffer.GetCustomMeta(copy.Handle, GLib.Internal.NonNullableUtf8StringOwnedHandle.Create("JdMarkerMeta")).Copy());
        Assert.True(copied.GetStructure().GetInt("frame", out var copiedFrame));
        Assert.Equal(43, copiedFrame);
    }

    [Fact]
    public void ApiTypesAnswerTheirTags()
    {
        var api = Meta.ApiTypeRegister("JdTaggedMetaAPI", ["video", "size"]);
        Assert.True(Meta.ApiTypeHasTag(api, GLib.Quark.FromString("video")));
        Assert.False(Meta.ApiTypeHasTag(api, GLib.Quark.FromString("audio")));
        Assert.Equal(new[] { "video", "size" }, Meta.ApiTypeGetTags(api));

        // An empty tag list is accepted. The type then has no tags and answers false for any tag.
        var bare = Meta.ApiTypeRegister("JdBareMetaAPI", []);
        Assert.Empty(Meta.ApiTypeGetTags(bare));
        Assert.False(Meta.ApiTypeHasTag(bare, GLib.Quark.FromString("video")));
    }

    [Fact]
    public void SimpleCustomMetaAndUnknownNames()
    {
        // The simple form takes no tags and no transform, and the resulting API type has no tags.
        var info = Meta.RegisterCustomSimple("JdSimpleMeta");
        Assert.True(info.IsCustom());
        Assert.Empty(Meta.ApiTypeGetTags(GObject.Type.FromName("JdSimpleMeta-api")));
        Assert.NotNull(Meta.GetInfo("JdSimpleMeta"));
        Assert.Null(Meta.GetInfo("JdNoSuchMeta"));
        Assert.Null(Functions.MetaGetInfo("JdNoSuchMeta"));
        // The reference timestamp meta is built in, not custom.
        Assert.False(Functions.ReferenceTimestampMetaGetInfo().IsCustom());
        // 64 is stored as the meta size. Info made this way is not marked custom.
        var plain = MetaInfo.New(Meta.ApiTypeRegister("JdPlainMetaAPI", []), "JdPlainMeta", 64);
        Assert.False(plain.IsCustom());
        Assert.Equal(64u, plain.Size);
    }
}
