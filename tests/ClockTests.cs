/*
 * Checks the system clock singleton and its asynchronous clock ids, importing clock calls directly
 * from the core library. The first test reads the time, schedules a single-shot id, and waits on
 * an event that the callback sets. The second swaps the process-wide default clock and restores it
 * in a finally block, so later tests still obtain the usual clock.
 */
using System.Runtime.InteropServices;

namespace Gst.Tests;

// Clocks. The clock calls that the library does not wrap are imported as a C program would.
public class ClockTests
{
    public ClockTests() => GstFixture.Init();

    private const string Core = "libgstreamer-1.0.so.0";
    [DllImport(Core)] private static extern ulong gst_clock_get_time(IntPtr clock);
    [DllImport(Core)] private static extern IntPtr gst_clock_new_single_shot_id(IntPtr clock, ulong time);
    [DllImport(Core)] private static extern int gst_clock_id_wait_async(IntPtr id, Internal.ClockCallback func, IntPtr userData, GLib.Internal.DestroyNotify destroyData);
    [DllImport(Core)] private static extern void gst_clock_id_unref(IntPtr id);

    /// <summary>
    /// Clock times are in nanoseconds, so 10_000_000 below is 10 ms and 30_000_000 is 30 ms.
    /// </summary>
    private static ulong TimeOf(Clock clock) => gst_clock_get_time(clock.Handle.DangerousGetHandle());

    [Fact]
    public void SystemClockTicksAndFiresAClockId()
    {
        var clock = SystemClock.Obtain();
        Assert.IsType<SystemClock>(clock);
        Assert.Same(clock, SystemClock.Obtain());
        var start = TimeOf(clock);
        Thread.Sleep(20);
        // After a 20 ms sleep the clock must have moved at least 10 ms, which leaves slack for
        // timer granularity.
        Assert.True(TimeOf(clock) >= start + 10_000_000);

        var target = TimeOf(clock) + 30_000_000;
        IntPtr id = gst_clock_new_single_shot_id(clock.Handle.DangerousGetHandle(), target);
        var fired = new ManualResetEventSlim();
        (Clock Clock, ClockTime Time, ClockID Id) seen = default;
        // The callback stores what it receives and sets the event, so the test thread can compare
        // the clock, time and id once the wait returns.
        var handler = new Internal.ClockCallbackNotifiedHandler((c, time, cid) =>
        {
            seen = (c, time, cid);
            fired.Set();
            return true;
        });
        Assert.Equal(0, gst_clock_id_wait_async(id, handler.NativeCallback, IntPtr.Zero, handler.DestroyNotify)); // GST_CLOCK_OK
        // The wait gives up after 5000 ms, so a callback that never runs fails the test instead of
        // hanging it.
        Assert.True(fired.Wait(5000));
        Assert.Same(clock, seen.Clock);
        Assert.Equal(target, (ulong) seen.Time);
        // The ClockID handed to the callback wraps the same pointer as the id created above.
        Assert.Equal(id, (nint) seen.Id);
        Assert.True(TimeOf(clock) >= target);
        // The test owns the id made by new_single_shot_id and drops it with one unref.
        gst_clock_id_unref(id);
    }

    [Fact]
    public void SetDefaultReplacesTheObtainedClockUntilReset()
    {
        var mine = SystemClock.NewWithProperties(Array.Empty<GObject.ConstructArgument>());
        // In realtime mode the clock reads wall time since the Unix epoch in nanoseconds. It is
        // compared with the current Unix milliseconds times 1_000_000, within five seconds either
        // way.
        mine.ClockType = ClockType.Realtime;
        Assert.Equal(ClockType.Realtime, mine.ClockType);
        var unixNs = (ulong) (DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() * 1_000_000);
        Assert.InRange(TimeOf(mine), unixNs - 5_000_000_000, unixNs + 5_000_000_000);
        try
        {
            SystemClock.SetDefault(mine);
            Assert.Same(mine, SystemClock.Obtain());
        }
        finally
        {
            // Resetting in finally keeps a failed assertion from leaving this clock as the default
            // for other tests.
            SystemClock.SetDefault(null);
        }
        var again = SystemClock.Obtain();
        Assert.NotSame(mine, again);
        // Once the default is reset, Obtain hands out a different clock of the monotonic type.
        Assert.Equal(ClockType.Monotonic, ((SystemClock) again).ClockType);
    }
}
