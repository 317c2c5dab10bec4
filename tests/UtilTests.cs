/*
 * Checks GStreamer's utility arithmetic and helpers with inputs whose answers can be worked out by
 * hand. The areas are 64-bit scaling, fractions and their simplification, gcd and log2, sequence
 * numbers, timestamps, binary search, linear regression, memory dumps and setting values from
 * text. Stdout captures what native code prints by pointing file descriptor 1 at a temp file while
 * the action runs. It does this through the libc dup, dup2, open, close and fflush imports at the
 * end of the class. The binary search test lays out an int array in unmanaged memory and compares
 * element pointers.
 */
using System.Runtime.InteropServices;

namespace Gst.Tests;

// Utility maths.
public class UtilTests
{
    public UtilTests() => GstFixture.Init();

    [Fact]
    public void ScalingRoundsDownToNearestAndUp()
    {
        // 9 × 3 / 4 = 6.75, so the plain and Int forms floor to 6, while the Round and Ceil forms
        // give 7.
        Assert.Equal(6UL, Functions.UtilUint64Scale(9, 3, 4));
        Assert.Equal(7UL, Functions.UtilUint64ScaleRound(9, 3, 4));
        Assert.Equal(7UL, Functions.UtilUint64ScaleCeil(9, 3, 4));
        Assert.Equal(6UL, Functions.UtilUint64ScaleInt(9, 3, 4));
        Assert.Equal(7UL, Functions.UtilUint64ScaleIntRound(9, 3, 4));
        Assert.Equal(7UL, Functions.UtilUint64ScaleIntCeil(9, 3, 4));
        // Past 64 bits in the middle of the computation.
        Assert.Equal(12297829382473034410UL, Functions.UtilUint64Scale(ulong.MaxValue, 2, 3));
    }

    [Fact]
    public void FractionsGcdAndLog2()
    {
        // 1/2 + 1/3 = 3/6 + 2/6 = 5/6.
        Assert.True(Functions.UtilFractionAdd(1, 2, 1, 3, out var n, out var d));
        Assert.Equal((5, 6), (n, d));
        // 2/3 × 3/4 = 6/12, which reduces to 1/2.
        Assert.True(Functions.UtilFractionMultiply(2, 3, 3, 4, out n, out d));
        Assert.Equal((1, 2), (n, d));
        // int.MaxValue × 3 does not fit in an int, so the multiply reports failure.
        Assert.False(Functions.UtilFractionMultiply(int.MaxValue, 1, 3, 1, out _, out _));
        // 1/2 is less than 2/3, so the compare gives -1.
        Assert.Equal(-1, Functions.UtilFractionCompare(1, 2, 2, 3));

        // 2^40 × 3 over 3 × 2^20 reduces to 2^20 / 1.
        Assert.True(Functions.UtilFractionMultiplyInt64(1L << 40, 3, 3, 1L << 20, out var n64, out var d64));
        Assert.Equal((1L << 20, 1L), (n64, d64));
        Assert.False(Functions.UtilFractionMultiplyInt64(long.MaxValue, 1, 3, 1, out _, out _));

        Functions.UtilDoubleToFraction(0.75, out n, out d);
        Assert.Equal((3, 4), (n, d));
        Functions.UtilFractionToDouble(3, 8, out var dbl);
        Assert.Equal(0.375, dbl);
        int sn = 333333, sd = 10000000;
        // 333333/10000000 is about 0.0333, whose continued fraction runs 0; 30; then a term far
        // above 333, which ends it. That leaves 1/30.
        Functions.UtilSimplifyFraction(ref sn, ref sd, 8, 333);
        Assert.Equal((1, 30), (sn, sd));
        // A term at or above the threshold ends it, kept while fewer than two terms were taken.
        (sn, sd) = (1, 1000);
        Functions.UtilSimplifyFraction(ref sn, ref sd, 8, 333);
        Assert.Equal((1, 1000), (sn, sd));
        (sn, sd) = (1001, 2);
        // 1001/2 is 500 + 1/2. The first term, 500, is above 333, which ends the expansion and
        // leaves 500/1.
        Functions.UtilSimplifyFraction(ref sn, ref sd, 8, 333);
        Assert.Equal((500, 1), (sn, sd));

        Assert.Equal(6, Functions.UtilGreatestCommonDivisor(12, 18));
        // 3 and 5 share no factor, so the gcd of 3·2^33 and 5·2^33 is 2^33.
        Assert.Equal(1L << 33, Functions.UtilGreatestCommonDivisorInt64(3L << 33, 5L << 33));
        // 5 lies between 2^2 and 2^3, so ceil log2 is 3 and floor log2 is 2.
        Assert.Equal((3u, 2u), (Functions.UtilCeilLog2(5), Functions.UtilFloorLog2(5)));
        // 0 has no logarithm: GStreamer refuses it with -1.
        Assert.Equal((uint.MaxValue, uint.MaxValue), (Functions.UtilCeilLog2(0), Functions.UtilFloorLog2(0)));
    }

    [Fact]
    public void CountersTimestampsConversionsAndFilenames()
    {
        var s1 = Functions.UtilSeqnumNext();
        var s2 = Functions.UtilSeqnumNext();
        Assert.True(Functions.UtilSeqnumCompare(s1, s2) < 0);
        Assert.True(Functions.UtilSeqnumCompare(1, uint.MaxValue) > 0); // wraps around
        Assert.NotEqual(Functions.UtilGroupIdNext(), Functions.UtilGroupIdNext());

        var t1 = Functions.UtilGetTimestamp();
        // The 1 ms sleep gives the timestamp time to advance before the second read.
        Thread.Sleep(1);
        Assert.True(Functions.UtilGetTimestamp().Value > t1.Value);

        // 1e19 is above long.MaxValue, so the conversion needs the full unsigned range. 2^63 comes
        // back as its exact double.
        Assert.Equal(10_000_000_000_000_000_000UL, Functions.UtilGdoubleToGuint64(1e19));
        Assert.Equal(9.2233720368547758e18, Functions.UtilGuint64ToGdouble(1UL << 63));
        // Digit runs compare as numbers, so file2 sorts before file10.
        Assert.Equal(-1, Functions.UtilFilenameCompare("file2.txt", "file10.txt"));
    }

    [Fact]
    public void BinarySearchFindsExactAndNearest()
    {
        // Four ints in unmanaged memory, plus one slot for the value being searched for.
        var p = Marshal.AllocHGlobal(4 * sizeof(int));
        var target = Marshal.AllocHGlobal(sizeof(int));
        Marshal.Copy(new[] { 1, 3, 7, 9 }, 0, p, 4);
        // Search writes the value into target and passes a comparer that subtracts the pointed-to
        // ints. The result is an element pointer, or zero.
        nint Search(int value, SearchMode mode)
        {
            Marshal.WriteInt32(target, value);
            return Functions.UtilArrayBinarySearch(p, 4, sizeof(int), (a, b) => Marshal.ReadInt32(a) - Marshal.ReadInt32(b), mode, target);
        }
        // 5 is not in {1, 3, 7, 9}. Exact gives zero, After gives 7 at p + 8, and Before gives 3
        // at p + 4.
        Assert.Equal(0, Search(5, SearchMode.Exact));
        Assert.Equal(p + 8, Search(5, SearchMode.After));
        Assert.Equal(p + 4, Search(5, SearchMode.Before));
        // 9 is the last element, at p + 3 × 4.
        Assert.Equal(p + 12, Search(9, SearchMode.Exact));
        Marshal.FreeHGlobal(p);
        Marshal.FreeHGlobal(target);
    }

    [Fact]
    public void LinearRegressionFitsThePointsAndRefusesOneX()
    {
        // y = 2x + 10
        ClockTime[] xy = { 0, 10, 10, 30, 20, 50, 30, 70 };
        // xy holds four points as interleaved x,y pairs. temp is scratch space of the same length.
        var temp = new ClockTime[xy.Length];
        Assert.True(Functions.CalculateLinearRegression(ref xy[0], ref temp[0], 4, out var mNum, out var mDenom, out var b, out var xbase, out var r2));
        // Each point is rebuilt as y = mNum × (x − xbase) / mDenom + b. For example, x = 10 must
        // give 30.
        for (var i = 0; i < xy.Length; i += 2)
            Assert.Equal(xy[i + 1].Value, (ulong) ((long) mNum.Value * ((long) xy[i].Value - (long) xbase.Value) / (long) mDenom.Value + (long) b.Value));
        // An exact line gives r2 of 1 to six places.
        Assert.Equal(1.0, r2, 6);

        ClockTime[] vertical = { 5, 10, 5, 30, 5, 50 };
        // Every x is 5, so there is no slope and the call returns false.
        Assert.False(Functions.CalculateLinearRegression(ref vertical[0], ref temp[0], 3, out _, out _, out _, out _, out _));
    }

    [Fact]
    public void DumpsPrintTheBytes()
    {
        var bytes = "Hello, dump!"u8.ToArray();
        // The dump prints each byte of the text as two lowercase hex digits separated by spaces.
        Assert.Contains("48 65 6c 6c 6f 2c 20 64 75 6d 70 21", Stdout(() => Functions.UtilDumpMem(bytes)));
    }

    [Fact]
    public void ValuesAndPropertiesAreSetFromText()
    {
        var number = new GObject.Value(GObject.Type.Int);
        // The text is parsed according to the value's int type.
        Functions.UtilSetValueFromString(number, "42");
        Assert.Equal(42, number.GetInt());

        var pad = Pad.New("src", PadDirection.Src);
        // The property value is passed as text and converted to the property's type.
        Functions.UtilSetObjectArg(pad, "name", "renamed");
        Assert.Equal("renamed", pad.Name);
        // A property the object does not have is left alone.
        Functions.UtilSetObjectArg(pad, "no-such-property", "1");
        Assert.Equal("renamed", pad.Name);
    }

    private static string Stdout(Action action)
    {
        var file = Path.GetTempFileName();
        // dup saves stdout, open takes the temp file write-only (flag 1), and dup2 points
        // descriptor 1 at it.
        int saved = dup(1), fd = open(file, 1 /* O_WRONLY */);
        dup2(fd, 1);
        // fflush(0) flushes every C stdio stream, so buffered output reaches the file before
        // descriptor 1 is restored.
        try { action(); fflush(0); }
        finally { dup2(saved, 1); close(fd); close(saved); }
        // The file is read only after stdout is restored and both descriptors are closed.
        return File.ReadAllText(file);
    }

    [DllImport("libc")] private static extern int dup(int fd);
    [DllImport("libc")] private static extern int dup2(int fd, int fd2);
    [DllImport("libc")] private static extern int open(string path, int flags);
    [DllImport("libc")] private static extern int close(int fd);
    [DllImport("libc")] private static extern int fflush(nint stream);
}
