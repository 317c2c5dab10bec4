/*
 * Drives pads directly, without elements: linking and its failure codes, pads built from templates
 * and properties, and buffers, events and queries travelling from a src pad to a sink pad's
 * functions. Helpers build buffers and stream-start events through Gst.Internal calls and read
 * them back. Data only flows once both pads are linked and activated. Tests end with GC.KeepAlive
 * so neither pad wrapper is collected while native code may still reach it. Probes, sticky events
 * and pad tasks are checked last.
 */
using System.Runtime.InteropServices;
using Gst.Internal;

namespace Gst.Tests;

// Create and link pads. Move data, events and queries through pads.
public class PadTests
{
    public PadTests() => GstFixture.Init();

    /// <summary>
    /// The bytes are copied into new memory. Because data[0] is referenced, an empty array throws
    /// before any native call.
    /// </summary>
    private static Gst.Buffer NewBuffer(params byte[] data)
        => new(Gst.Internal.Buffer.NewMemdup(ref data[0], (nuint)data.Length));

    private static byte[] Bytes(Gst.Buffer buffer)
    {
        // The array is sized from the buffer, then Extract copies every byte from offset 0. A
        // zero-size buffer would throw at bytes[0].
        var bytes = new byte[(int)Gst.Internal.Buffer.GetSize(buffer.Handle)];
        Gst.Internal.Buffer.Extract(buffer.Handle, 0, ref bytes[0], (nuint)bytes.Length);
        return bytes;
    }

    private static Gst.Event StreamStart(string id)
    {
        using var native = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(id);
        return new Gst.Event(Gst.Internal.Event.NewStreamStart(native));
    }

    private static string StreamId(Gst.Event e)
    {
        // The id comes back as a native string pointer that is converted to a managed string.
        Gst.Internal.Event.ParseStreamStart(e.Handle, out var id);
        return id.ConvertToString();
    }

    private static (Pad src, Pad sink) LinkedPair()
    {
        var src = Pad.New("src", PadDirection.Src);
        var sink = Pad.New("sink", PadDirection.Sink);
        // The link is asserted here, so every test that uses this helper starts from a linked
        // pair.
        Assert.Equal(PadLinkReturn.Ok, src.Link(sink));
        return (src, sink);
    }

    [Fact]
    public void PadsLinkAndUnlinkWithSignals()
    {
        var src = Pad.New("src", PadDirection.Src);
        var sink = Pad.New("sink", PadDirection.Sink);
        // The signal handlers record each peer so the test can check that both pads were told.
        Pad? srcPeer = null, sinkPeer = null, unlinkedPeer = null;
        src.OnLinked += (_, args) => srcPeer = args.Peer;
        sink.OnLinked += (_, args) => sinkPeer = args.Peer;
        src.OnUnlinked += (_, args) => unlinkedPeer = args.Peer;

        Assert.True(src.CanLink(sink));
        Assert.Equal(PadLinkReturn.Ok, src.Link(sink));
        // The linked signal fires on both pads, each receiving the other pad as its peer.
        Assert.Same(sink, srcPeer);
        Assert.Same(src, sinkPeer);
        Assert.True(src.IsLinked() && sink.IsLinked());
        Assert.Same(sink, src.GetPeer());
        Assert.Equal(PadDirection.Src, src.Direction);
        Assert.Equal(PadDirection.Sink, sink.GetDirection());
        Assert.Equal("sink", sink.Name);

        Assert.True(src.Unlink(sink));
        Assert.Same(sink, unlinkedPeer);
        Assert.False(src.IsLinked());
        Assert.Null(src.GetPeer());
        // A second unlink fails because the pads are no longer linked.
        Assert.False(src.Unlink(sink));
    }

    [Fact]
    public void BadLinksGiveGStreamersCodes()
    {
        var a = Pad.New("a", PadDirection.Src);
        var b = Pad.New("b", PadDirection.Src);
        // Two src pads cannot link, giving WrongDirection.
        Assert.Equal(PadLinkReturn.WrongDirection, a.Link(b));

        var (src, sink) = LinkedPair();
        // An already-linked src gives WasLinked even for a new sink. The null! name lets GStreamer
        // pick one.
        Assert.Equal(PadLinkReturn.WasLinked, src.Link(Pad.New(null!, PadDirection.Sink)));

        // A link function that refuses decides the result of Link.
        var refusing = Pad.New("refusing", PadDirection.Sink);
        // The sink's link function decides the result, so Link returns Refused whatever else would
        // pass.
        refusing.SetLinkFunctionFull((_, _, _) => PadLinkReturn.Refused);
        Assert.Equal(PadLinkReturn.Refused, Pad.New("s", PadDirection.Src).Link(refusing));
        // Keeping the pair alive holds the link in place for the WasLinked check.
        GC.KeepAlive((src, sink));
    }

    [Fact]
    public void PadsComeFromTemplatesAndProperties()
    {
        // The template is filled in managed code, and its caps string is set through the static
        // caps struct.
        var templ = new StaticPadTemplate { NameTemplate = "src_%u", Direction = PadDirection.Src, Presence = PadPresence.Request };
        var caps = templ.Handle.GetStaticCaps();
        // The string is allocated in unmanaged memory and the template points at it, so it must
        // outlive the template's use.
        caps.String = Marshal.StringToCoTaskMemUTF8("audio/x-raw, channels=(int)2");
        templ.Handle.SetStaticCaps(caps);

        Assert.Equal("audio/x-raw, channels=(int)2", templ.GetCaps().ToString());
        // The name src_0 fits the template src_%u. The pad takes its direction and caps from the
        // template.
        var fromStatic = Pad.NewFromStaticTemplate(templ, "src_0");
        Assert.Equal("src_0", fromStatic.Name);
        Assert.Equal(PadDirection.Src, fromStatic.Direction);
        Assert.Equal("audio/x-raw, channels=(int)2", fromStatic.GetPadTemplateCaps().ToString());

        // Get turns the static template into a PadTemplate with the same name template, and the
        // pad made from it reports that template back.
        var padTemplate = templ.Get();
        Assert.Equal("src_%u", padTemplate.Name);
        var fromTemplate = Pad.NewFromTemplate(padTemplate, "src_1");
        Assert.Same(padTemplate, fromTemplate.GetPadTemplate());
        // With no query function, QueryCaps(null) returns the template caps.
        Assert.Equal("audio/x-raw, channels=(int)2", fromTemplate.QueryCaps(null).ToString());

        // Pads of disjoint template caps link only when the caps are not checked.
        var videoTempl = new StaticPadTemplate { NameTemplate = "sink", Direction = PadDirection.Sink, Presence = PadPresence.Always };
        var videoCaps = videoTempl.Handle.GetStaticCaps();
        videoCaps.String = Marshal.StringToCoTaskMemUTF8("video/x-raw");
        videoTempl.Handle.SetStaticCaps(videoCaps);
        var video = Pad.NewFromStaticTemplate(videoTempl, "sink");
        // Audio and video template caps do not intersect, so the TemplateCaps check gives
        // Noformat. PadLinkCheck.Nothing skips every check, so the same pair links.
        Assert.Equal(PadLinkReturn.Noformat, fromStatic.LinkFull(video, PadLinkCheck.TemplateCaps));
        Assert.Equal(PadLinkReturn.Ok, fromStatic.LinkFull(video, PadLinkCheck.Nothing));

        // The name and offset are set at construction. The offset is passed as a long to match the
        // property type.
        var byProps = Pad.NewWithProperties(new[] { new GObject.ConstructArgument("name", new GObject.Value("byprops")), new GObject.ConstructArgument("offset", new GObject.Value(42L)) });
        Assert.Equal("byprops", byProps.Name);
        Assert.Equal(42, byProps.Offset);
        byProps.Offset = -7;
        Assert.Equal(-7, byProps.GetOffset());
    }

    [Fact]
    public void BuffersEventsAndQueriesReachTheSinkFunctions()
    {
        var (src, sink) = LinkedPair();
        byte[]? received = null;
        string? streamId = null;
        // Returning CustomSuccess shows that Push hands back the sink chain function's own return
        // value.
        sink.SetChainFunctionFull((pad, _, buffer) => { received = Bytes(buffer); return FlowReturn.CustomSuccess; });
        sink.SetEventFunctionFull((_, _, e) => { streamId = StreamId(e); return true; });
        sink.SetQueryFunctionFull((_, _, q) =>
        {
            // Only position queries are answered, with 1234 in time format. Any other query type
            // returns false.
            if (q.Type != QueryType.Position) return false;
            q.SetPosition(Format.Time, 1234);
            return true;
        });
        // Both pads must be active before data flows; a push between inactive pads returns
        // Flushing.
        Assert.True(src.SetActive(true));
        Assert.True(sink.SetActive(true));

        // The pushed event reaches the sink's event function, which records the id s1.
        Assert.True(src.PushEvent(StreamStart("s1")));
        Assert.Equal("s1", streamId);
        Assert.Equal(FlowReturn.CustomSuccess, src.Push(NewBuffer(1, 2, 3)));
        Assert.Equal(new byte[] { 1, 2, 3 }, received);

        var query = Query.NewPosition(Format.Time);
        // PeerQuery sends the query to the sink's query function, which fills in the position.
        Assert.True(src.PeerQuery(query));
        query.ParsePosition(out var format, out var cur);
        Assert.Equal((Format.Time, 1234L), (format, cur));
        // PeerQueryPosition goes the same way and returns just the value, 1234.
        Assert.True(src.PeerQueryPosition(Format.Time, out var position));
        Assert.Equal(1234L, position);
        GC.KeepAlive((src, sink));
    }

    [Fact]
    public void DataFlowFailsWithoutPeerActivationOrChainFunction()
    {
        var lone = Pad.New("lone", PadDirection.Src);
        Assert.True(lone.SetActive(true));
        // An active src with no peer returns NotLinked.
        Assert.Equal(FlowReturn.NotLinked, lone.Push(NewBuffer(1)));

        var (src, sink) = LinkedPair();
        // A linked but inactive pair returns Flushing.
        Assert.Equal(FlowReturn.Flushing, src.Push(NewBuffer(1)));
        Assert.True(src.SetActive(true));
        // Activating the sink in push mode directly makes it active.
        Assert.True(sink.ActivateMode(PadMode.Push, true));
        Assert.True(sink.IsActive());
        // A sink with no chain function gives NotSupported, and the src records that as its last
        // flow return.
        Assert.Equal(FlowReturn.NotSupported, src.Push(NewBuffer(1)));
        Assert.Equal(FlowReturn.NotSupported, src.GetLastFlowReturn());
        // With no query function on the sink, the position query is not answered.
        Assert.False(src.PeerQuery(Query.NewPosition(Format.Time)));
        GC.KeepAlive((src, sink));
    }

    [Fact]
    public void ProbeSeesBuffersUntilRemoved()
    {
        var (src, sink) = LinkedPair();
        sink.SetChainFunctionFull((_, _, _) => FlowReturn.Ok);
        src.SetActive(true);
        sink.SetActive(true);
        var sizes = new List<ulong>();
        // The flags start empty and each call ORs in the type it saw, so the result is the union
        // of all calls.
        var types = PadProbeType.Invalid;
        var id = src.AddProbe(PadProbeType.Buffer, (pad, info) =>
        {
            types |= info.Type;
            // info.Data is wrapped as an unowned handle to read the buffer size without taking a
            // reference.
            sizes.Add(Gst.Internal.Buffer.GetSize(new BufferUnownedHandle(info.Data)));
            return PadProbeReturn.Ok;
        });
        Assert.NotEqual(0ul, id);
        // Only the 2-byte buffer pushed before RemoveProbe is seen; the 3-byte one after it is
        // not.
        src.Push(NewBuffer(1, 2));
        src.RemoveProbe(id);
        src.Push(NewBuffer(1, 2, 3));
        Assert.Equal(new ulong[] { 2 }, sizes);
        // A pushed buffer reports the Push flag along with Buffer.
        Assert.Equal(PadProbeType.Buffer | PadProbeType.Push, types);

        // A probe that drops keeps the buffer from the peer.
        var chained = 0;
        sink.SetChainFunctionFull((_, _, _) => { chained++; return FlowReturn.Ok; });
        // A dropping probe keeps the buffer from the chain function, yet Push still returns Ok.
        src.AddProbe(PadProbeType.Buffer, (_, _) => PadProbeReturn.Drop);
        Assert.Equal(FlowReturn.Ok, src.Push(NewBuffer(1)));
        Assert.Equal(0, chained);
        GC.KeepAlive((src, sink));
    }

    [Fact]
    public void StickyEventsAreStoredAndListed()
    {
        var (src, sink) = LinkedPair();
        src.SetActive(true);
        sink.SetActive(true);
        // StoreStickyEvent keeps the event on the src without pushing it.
        Assert.Equal(FlowReturn.Ok, src.StoreStickyEvent(StreamStart("stored")));
        var sticky = src.GetStickyEvent(EventType.StreamStart, 0);
        Assert.Equal("stored", StreamId(sticky!));
        // No caps event was stored, so the lookup returns null.
        Assert.Null(src.GetStickyEvent(EventType.Caps, 0));

        // Pushed sticky events land on the peer too, with the default event function.
        Assert.True(src.PushEvent(StreamStart("pushed")));
        // The sink has no event function set, so the default handling stores the sticky event on
        // it.
        Assert.Equal("pushed", StreamId(sink.GetStickyEvent(EventType.StreamStart, 0)!));
        var seen = new List<string>();
        // Returning true continues the walk. Only one sticky event is held, so one id is seen.
        sink.StickyEventsForeach((_, e) => { seen.Add(StreamId(e!)); return true; });
        Assert.Equal(new[] { "pushed" }, seen);
        GC.KeepAlive((src, sink));
    }

    [Fact]
    public void TaskRunsPausesAndStops()
    {
        var pad = Pad.New("task", PadDirection.Src);
        // Pausing fails because no task exists yet.
        Assert.False(pad.PauseTask());
        var runs = 0;
        using var ran = new ManualResetEventSlim();
        // The task function runs repeatedly. ran is set after the first run, and the short sleep
        // keeps the loop from spinning.
        Assert.True(pad.StartTask(() => { Interlocked.Increment(ref runs); ran.Set(); Thread.Sleep(1); }));
        // The test waits up to 5 seconds for the first run.
        Assert.True(ran.Wait(5000));
        Assert.Equal(TaskState.Started, pad.GetTaskState());
        Assert.True(pad.PauseTask());
        Assert.Equal(TaskState.Paused, pad.GetTaskState());
        // While paused, the run count stays the same across 50 ms.
        var paused = Volatile.Read(ref runs);
        Thread.Sleep(50);
        Assert.Equal(paused, Volatile.Read(ref runs));
        // StopTask succeeds and leaves the task in the Stopped state.
        Assert.True(pad.StopTask());
        Assert.Equal(TaskState.Stopped, pad.GetTaskState());
    }
}
