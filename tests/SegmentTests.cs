/*
 * These tests check how a time segment converts between stream positions, running time and stream
 * time after a seek. Seeked builds the common case of a flushing seek at rate 2 over 10 s to 20 s.
 * Other tests cover clipping, positions outside the segment, signed full conversions, reverse
 * playback, moving the running time, copying, resetting and seeks that are refused.
 */
namespace Gst.Tests;

// Convert time with segments.
public class SegmentTests
{
    /// <summary>
    /// Time-format values are in nanoseconds, so S is one second.
    /// </summary>
    private const ulong S = 1_000_000_000;

    public SegmentTests() => GstFixture.Init();

    // A time segment at rate 2 over 10 s..20 s, as a flushing seek leaves it.
    private static Segment Seeked(double rate = 2.0)
    {
        var segment = Segment.New();
        segment.Init(Format.Time);
        Assert.True(segment.DoSeek(rate, Format.Time, SeekFlags.Flush, SeekType.Set, 10 * S, SeekType.Set, 20 * S, out var update));
        // The seek moved the position, so update is reported as true.
        Assert.True(update);
        return segment;
    }

    [Fact]
    public void SeekedSegmentConvertsPositionsAndTimes()
    {
        var segment = Seeked();
        Assert.Equal((10 * S, 20 * S, 10 * S, 10 * S, 2.0), (segment.Start, segment.Stop, segment.Time, segment.Position, segment.Rate));
        // Running time is (position − start) / rate: (14 s − 10 s) / 2 = 2 s.
        Assert.Equal(2 * S, segment.ToRunningTime(Format.Time, 14 * S));
        // Stream time is time + (position − start) at applied rate 1: 10 s + 4 s = 14 s; the
        // playback rate does not scale it.
        Assert.Equal(14 * S, segment.ToStreamTime(Format.Time, 14 * S));
        // The inverse is start + running time × rate: 10 s + 2 s × 2 = 14 s.
        Assert.Equal(14 * S, segment.ToPosition(Format.Time, 2 * S));
        Assert.Equal(14 * S, segment.PositionFromRunningTime(Format.Time, 2 * S));
        Assert.Equal(14 * S, segment.PositionFromStreamTime(Format.Time, 14 * S));
    }

    [Fact]
    public void ClipKeepsThePartInsideAndRejectsARangeOutside()
    {
        var segment = Seeked();
        Assert.True(segment.Clip(Format.Time, 5 * S, 15 * S, out var start, out var stop));
        Assert.Equal((10 * S, 15 * S), (start, stop));
        Assert.True(segment.Clip(Format.Time, 15 * S, 25 * S, out start, out stop));
        Assert.Equal((15 * S, 20 * S), (start, stop));
        Assert.False(segment.Clip(Format.Time, 25 * S, 30 * S, out _, out _));
    }

    [Fact]
    public void PositionsOutsideTheSegmentAndSignedFullForms()
    {
        var segment = Seeked();
        // Positions before start or after stop have no running time and give ulong.MaxValue.
        Assert.Equal(ulong.MaxValue, segment.ToRunningTime(Format.Time, 5 * S));
        Assert.Equal(ulong.MaxValue, segment.ToRunningTime(Format.Time, 25 * S));
        // The full form gives a sign and a magnitude instead: 5 s is (10 s − 5 s) / 2 = 2.5 s
        // before running time 0, so -1 with 2.5 s.
        Assert.Equal(-1, segment.ToRunningTimeFull(Format.Time, 5 * S, out var runningTime));
        Assert.Equal(2500_000_000ul, runningTime);
        Assert.Equal(1, segment.PositionFromRunningTimeFull(Format.Time, 0, out var position));
        Assert.Equal(10 * S, position);
        // 10 s + (5 s − 10 s) = 5 s, which is still positive, so the sign is 1.
        Assert.Equal(1, segment.ToStreamTimeFull(Format.Time, 5 * S, out var streamTime));
        Assert.Equal(5 * S, streamTime);
        Assert.Equal(1, segment.PositionFromStreamTimeFull(Format.Time, 5 * S, out position));
        Assert.Equal(5 * S, position);
    }

    [Fact]
    public void ReverseSeekRunsFromStop()
    {
        var segment = Seeked(-1.0);
        // With a negative rate the position starts at stop instead of start.
        Assert.Equal(20 * S, segment.Position);
        // Running time counts back from stop: (20 s − 14 s) / 1 = 6 s.
        Assert.Equal(6 * S, segment.ToRunningTime(Format.Time, 14 * S));
        Assert.Equal(14 * S, segment.ToStreamTime(Format.Time, 14 * S));
        Assert.Equal(14 * S, segment.ToPosition(Format.Time, 6 * S));
    }

    [Fact]
    public void RunningTimeCanBeSetAndOffset()
    {
        var segment = Seeked();
        Assert.True(segment.SetRunningTime(Format.Time, 2 * S));
        // Making 2 s the current running time moves start to position 14 s and sets base to 2 s,
        // so 14 s still maps to 2 s.
        Assert.Equal((14 * S, 2 * S), (segment.Start, segment.Base));
        Assert.True(segment.OffsetRunningTime(Format.Time, 3 * (long)S));
        Assert.Equal(5 * S, segment.Base);
        // (16 s − 14 s) / 2 + base 5 s = 6 s.
        Assert.Equal(6 * S, segment.ToRunningTime(Format.Time, 16 * S));
    }

    [Fact]
    public void CopyIsEqualUntilChangedAndInitResets()
    {
        var segment = Seeked();
        var copy = segment.Copy();
        Assert.True(copy.IsEqual(segment));
        copy.Base = 1;
        // Equality compares fields such as base, so one changed field breaks it.
        Assert.False(copy.IsEqual(segment));
        var target = new Segment();
        segment.CopyInto(target);
        Assert.True(target.IsEqual(segment));
        target.Init(Format.Bytes);
        // Init resets the format and returns rate to 1, start to 0 and stop to none.
        Assert.Equal((Format.Bytes, 1.0, 0ul, ulong.MaxValue), (target.Format, target.Rate, target.Start, target.Stop));
    }

    [Fact]
    public void SeekThatCannotApplyLeavesSegment()
    {
        var segment = Seeked();
        // A zero rate and a format other than the segment's are both refused, and the segment
        // keeps its earlier start and rate.
        Assert.False(segment.DoSeek(0.0, Format.Time, SeekFlags.None, SeekType.Set, 0, SeekType.None, 0, out _));
        Assert.False(segment.DoSeek(1.0, Format.Bytes, SeekFlags.None, SeekType.Set, 0, SeekType.None, 0, out _));
        Assert.Equal((10 * S, 2.0), (segment.Start, segment.Rate));
    }
}
