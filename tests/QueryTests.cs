/*
 * These tests cover GStreamer queries by creating a query of one type, writing answer fields with
 * its Set methods and reading them back with the matching Parse methods. Defaults are checked
 * before anything is set, for example an unknown duration or an absent caps result. Indexed lists
 * inside queries (formats, buffering ranges, scheduling modes, allocation pools, params and metas)
 * are checked for count, order, removal and what an out-of-range index gives. The last test
 * reaches a query's underlying structure and shows that it is writable only while the query has a
 * single reference.
 */
namespace Gst.Tests;

// Ask and answer queries.
public class QueryTests
{
    public QueryTests() => GstFixture.Init();

    [Fact]
    public void PositionQueryIsAnsweredAndParsed()
    {
        var query = Query.NewPosition(Format.Time);
        Assert.Equal(QueryType.Position, query.Type);
        query.SetPosition(Format.Time, 42);
        query.ParsePosition(out var format, out var cur);
        Assert.Equal((Format.Time, 42L), (format, cur));
    }

    [Fact]
    public void TimeQueriesRoundTrip()
    {
        var duration = Query.NewDuration(Format.Bytes);
        duration.ParseDuration(out var format, out var value);
        // A new duration query reports -1, meaning the duration is not known yet.
        Assert.Equal((Format.Bytes, -1L), (format, value));
        duration.SetDuration(Format.Bytes, 1000);
        duration.ParseDuration(out format, out value);
        Assert.Equal((Format.Bytes, 1000L), (format, value));

        // The source format and value are fixed at creation; the destination value is only filled
        // in by SetConvert.
        var convert = Query.NewConvert(Format.Time, 5, Format.Bytes);
        convert.SetConvert(Format.Time, 5, Format.Bytes, 50);
        convert.ParseConvert(out var srcFormat, out var srcValue, out var destFormat, out var destValue);
        Assert.Equal((Format.Time, 5L, Format.Bytes, 50L), (srcFormat, srcValue, destFormat, destValue));

        var seeking = Query.NewSeeking(Format.Time);
        seeking.SetSeeking(Format.Time, true, 1, 99);
        seeking.ParseSeeking(out format, out var seekable, out var start, out var end);
        Assert.Equal((Format.Time, true, 1L, 99L), (format, seekable, start, end));

        var segment = Query.NewSegment(Format.Time);
        segment.SetSegment(0.5, Format.Time, 10, 20);
        segment.ParseSegment(out var rate, out format, out start, out end);
        Assert.Equal((0.5, Format.Time, 10L, 20L), (rate, format, start, end));

        var latency = Query.NewLatency();
        latency.SetLatency(true, 3, ClockTime.None);
        latency.ParseLatency(out var live, out var min, out var max);
        Assert.Equal((true, 3ul, ulong.MaxValue), (live, (ulong)min, (ulong)max));
    }

    [Fact]
    public void FormatsQueryListsTheFormatsSet()
    {
        var query = Query.NewFormats();
        query.ParseNFormats(out var n);
        // A fresh formats query holds no formats.
        Assert.Equal(0u, n);
        query.SetFormatsv([Format.Time, Format.Bytes, Format.Percent]);
        query.ParseNFormats(out n);
        Assert.Equal(3u, n);
        query.ParseNthFormat(2, out var format);
        Assert.Equal(Format.Percent, format);
        // Index 3 is one past the three formats set; the parse yields Format.Undefined instead of
        // throwing.
        query.ParseNthFormat(3, out format);
        Assert.Equal(Format.Undefined, format);
    }

    [Fact]
    public void CapsQueriesRoundTrip()
    {
        var caps = Functions.CapsFromString("video/x-raw, width=(int)640");
        var accept = Query.NewAcceptCaps(caps);
        accept.ParseAcceptCaps(out var acceptCaps);
        Assert.Equal("video/x-raw, width=(int)640", acceptCaps.ToString());
        accept.ParseAcceptCapsResult(out var result);
        // The accept-caps answer defaults to false until a result is set.
        Assert.False(result);
        accept.SetAcceptCapsResult(true);
        accept.ParseAcceptCapsResult(out result);
        Assert.True(result);

        var query = Query.NewCaps(caps);
        query.ParseCaps(out var filter);
        Assert.Equal(caps.ToString(), filter!.ToString());
        query.ParseCapsResult(out var answer);
        // The caps answer stays null until SetCapsResult fills it; the filter and the answer are
        // separate fields.
        Assert.Null(answer);
        query.SetCapsResult(Functions.CapsFromString("video/x-raw, width=(int)320"));
        query.ParseCapsResult(out answer);
        Assert.Equal("video/x-raw, width=(int)320", answer!.ToString());

        // A caps query made without a filter parses its filter as null.
        Query.NewCaps(null).ParseCaps(out filter);
        Assert.Null(filter);
    }

    [Fact]
    public void UriQueryRoundTrip()
    {
        var query = Query.NewUri();
        query.ParseUri(out var uri);
        Assert.Null(uri);
        query.SetUri("file:///tmp/a.ogg");
        query.ParseUri(out uri);
        Assert.Equal("file:///tmp/a.ogg", uri);
        // The redirection target is stored apart from the URI, and the permanent flag is set apart
        // from both.
        query.SetUriRedirection("http://example.com/b");
        query.ParseUriRedirection(out uri);
        Assert.Equal("http://example.com/b", uri);
        query.SetUriRedirectionPermanent(true);
        query.ParseUriRedirectionPermanent(out var permanent);
        Assert.True(permanent);
    }

    [Fact]
    public void BufferingQueryRoundTrip()
    {
        var query = Query.NewBuffering(Format.Percent);
        query.SetBufferingPercent(true, 40);
        query.ParseBufferingPercent(out var busy, out var percent);
        Assert.Equal((true, 40), (busy, percent));
        query.SetBufferingStats(BufferingMode.Download, 10, 20, 30);
        query.ParseBufferingStats(out var mode, out var avgIn, out var avgOut, out var left);
        Assert.Equal((BufferingMode.Download, 10, 20, 30L), (mode, avgIn, avgOut, left));
        query.SetBufferingRange(Format.Percent, 0, 50, 100);
        query.ParseBufferingRange(out var format, out var start, out var stop, out var total);
        Assert.Equal((Format.Percent, 0L, 50L, 100L), (format, start, stop, total));
        // Ranges are accepted only in rising order without overlap: 0..10, then 20..30.
        Assert.True(query.AddBufferingRange(0, 10));
        Assert.True(query.AddBufferingRange(20, 30));
        // 15..18 begins before the last range's end at 30, and 40..35 ends before it starts, so
        // both are refused and the count stays 2.
        Assert.False(query.AddBufferingRange(15, 18));
        Assert.False(query.AddBufferingRange(40, 35));
        Assert.Equal(2u, query.GetNBufferingRanges());
        Assert.True(query.ParseNthBufferingRange(1, out start, out stop));
        Assert.Equal((20L, 30L), (start, stop));
        // Index 2 is past the two ranges, so the parse reports false rather than throwing.
        Assert.False(query.ParseNthBufferingRange(2, out _, out _));
    }

    [Fact]
    public void SchedulingQueryRoundTrip()
    {
        var query = Query.NewScheduling();
        query.SetScheduling(SchedulingFlags.Seekable, 1, 100, 4);
        query.ParseScheduling(out var flags, out var minsize, out var maxsize, out var align);
        Assert.Equal((SchedulingFlags.Seekable, 1, 100, 4), (flags, minsize, maxsize, align));
        query.AddSchedulingMode(PadMode.Pull);
        query.AddSchedulingMode(PadMode.Push);
        Assert.Equal(2u, query.GetNSchedulingModes());
        // Modes keep the order they were added in: Pull at 0, Push at 1.
        Assert.Equal(PadMode.Push, query.ParseNthSchedulingMode(1));
        Assert.True(query.HasSchedulingMode(PadMode.Pull));
        // This holds only when the mode is listed and the query's flags include the given flags;
        // Seekable was set, Sequential was not.
        Assert.True(query.HasSchedulingModeWithFlags(PadMode.Pull, SchedulingFlags.Seekable));
        Assert.False(query.HasSchedulingModeWithFlags(PadMode.Pull, SchedulingFlags.Sequential));
    }

    [Fact]
    public void AllocationQueryRoundTrip()
    {
        var caps = Functions.CapsFromString("video/x-raw");
        var query = Query.NewAllocation(caps, true);
        query.ParseAllocation(out var parsedCaps, out var needPool);
        Assert.Equal(("video/x-raw", true), (parsedCaps!.ToString(), needPool));
        var pool = BufferPool.NewWithProperties([]);
        query.AddAllocationPool(pool, 1024, 2, 8);
        // An entry can have no pool and carry only size, min and max.
        query.AddAllocationPool(null, 512, 0, 0);
        Assert.Equal(2u, query.GetNAllocationPools());
        query.ParseNthAllocationPool(0, out var parsedPool, out var size, out var min, out var max);
        // The parsed pool is the same managed object that was added, not a new wrapper.
        Assert.Same(pool, parsedPool);
        Assert.Equal((1024u, 2u, 8u), (size, min, max));
        query.SetNthAllocationPool(1, null, 256, 1, 1);
        // Entry 1 was overwritten first, so removing entry 0 moves it to index 0, giving the null
        // pool and 256, 1, 1 read below.
        query.RemoveNthAllocationPool(0);
        Assert.Equal(1u, query.GetNAllocationPools());
        query.ParseNthAllocationPool(0, out parsedPool, out size, out min, out max);
        Assert.Null(parsedPool);
        Assert.Equal((256u, 1u, 1u), (size, min, max));

        // GstAllocationParams has no accessors here: its align field (a gsize after the flags) is set and read in native memory.
        var given = AllocationParams.New();
        // Offset 8 with a 64-bit write assumes an 8-byte gsize aligned after the 4-byte flags,
        // that is, a 64-bit process.
        System.Runtime.InteropServices.Marshal.WriteInt64(given.Handle.DangerousGetHandle(), 8, 63);
        query.AddAllocationParam(null, given);
        Assert.Equal(1u, query.GetNAllocationParams());
        query.ParseNthAllocationParam(0, out var allocator, out var parameters);
        Assert.Null(allocator);
        // The value is read at the same offset in the params the query gives back, showing the
        // param was stored.
        Assert.Equal(63, System.Runtime.InteropServices.Marshal.ReadInt64(parameters.Handle.DangerousGetHandle(), 8));
        query.RemoveNthAllocationParam(0);
        Assert.Equal(0u, query.GetNAllocationParams());

        // The parent-buffer meta API GType is used here only as a key to add, find and remove a
        // meta entry.
        var api = Functions.ParentBufferMetaApiGetType();
        query.AddAllocationMeta(api, Structure.NewFromString("p, a=(int)1"));
        Assert.Equal(1u, query.GetNAllocationMetas());
        Assert.True(query.FindAllocationMeta(api, out var index));
        Assert.Equal(0u, index);
        Assert.Equal(api, query.ParseNthAllocationMeta(0, out var metaParams));
        // The serialised structure ends with a semicolon, unlike the text it was parsed from.
        Assert.Equal("p, a=(int)1;", metaParams!.ToString());
        query.RemoveNthAllocationMeta(0);
        Assert.False(query.FindAllocationMeta(api, out _));
    }

    [Fact]
    public void StructureOfTheQueryIsReachable()
    {
        var query = Query.NewPosition(Format.Time);
        query.SetPosition(Format.Time, 7);
        // The position query's fields are visible through its structure under the names format and
        // current.
        Assert.Equal("GstQueryPosition, format=(GstFormat)time, current=(gint64)7;", query.GetStructure()!.ToString());
        var custom = Query.NewCustom(QueryType.Custom, Structure.NewFromString("mine, a=(int)1"));
        Assert.Equal(QueryType.Custom, custom.Type);
        // The structure is writable here only because custom has a single reference.
        var writable = custom.WritableStructure();
        writable.SetValue("b", new GObject.Value(2));
        Assert.Equal("mine, a=(int)1, b=(int)2;", custom.GetStructure()!.ToString());
        Assert.True(writable.IsWritable());
        using var second = custom.Ref();
        // Once a second reference exists the query is shared, and its structure reports itself
        // read-only; second is released at the end of the method.
        Assert.False(writable.IsWritable());
    }
}
