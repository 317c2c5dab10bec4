/*
 * Checks GStreamer's value types through GObject.Value. The areas are setters and getters,
 * serialization round trips, comparison and set operations, fraction arithmetic, arrays and lists,
 * and the fraction and array param specs. Typed, Fraction and IntRange build values whose GType is
 * looked up by its registered name, so each test starts from a correctly typed value. Many
 * assertions compare serialized text, which shows both the contents and, inside lists, the element
 * types. ValueCompare gives -1, 0 or 1 for ordered results, and 2 when the values have no order.
 */
using GValue = GObject.Value;

namespace Gst.Tests;

// GStreamer values.
public class ValueTests
{
    public ValueTests() => GstFixture.Init();

    private static GValue Typed(string typeName) => new(GObject.Type.FromName(typeName));

    private static GValue Fraction(int n, int d) { var v = Typed("GstFraction"); Functions.ValueSetFraction(v, n, d); return v; }

    private static GValue IntRange(int min, int max) { var v = Typed("GstIntRange"); Functions.ValueSetIntRange(v, min, max); return v; }

    [Fact]
    public void FractionSerializesAndDeserializesBack()
    {
        // 30000 and 1001 share no factor, so the text keeps them as given.
        var text = Functions.ValueSerialize(Fraction(30000, 1001));
        Assert.Equal("30000/1001", text);
        var back = Typed("GstFraction");
        // Deserializing into a GstFraction-typed value reads the same numerator and denominator
        // back.
        Assert.True(Functions.ValueDeserialize(back, text));
        Assert.Equal((30000, 1001), (Functions.ValueGetFractionNumerator(back), Functions.ValueGetFractionDenominator(back)));
    }

    [Fact]
    public void DeserializeFillsTheTypeTheCallerGaveAndRejectsBadText()
    {
        var number = new GValue(GObject.Type.Int);
        Assert.True(Functions.ValueDeserialize(number, "42"));
        Assert.Equal(42, number.GetInt());
        // Text that cannot be read as the value's type gives false, both for an int and for caps
        // with an empty field value.
        Assert.False(Functions.ValueDeserialize(new GValue(GObject.Type.Int), "forty-two"));
        Assert.False(Functions.ValueDeserialize(Typed("GstCaps"), "video/x-raw, width=(int)"));
    }

    [Fact]
    public void RangesBitmaskFlagsetCapsAndStructureRoundTrip()
    {
        var i64 = Typed("GstInt64Range");
        // Min, max and step 4 are read back unchanged.
        Functions.ValueSetInt64RangeStep(i64, -(1L << 40), 1L << 40, 4);
        Assert.Equal((-(1L << 40), 1L << 40, 4L), (Functions.ValueGetInt64RangeMin(i64), Functions.ValueGetInt64RangeMax(i64), Functions.ValueGetInt64RangeStep(i64)));

        var dbl = Typed("GstDoubleRange");
        Functions.ValueSetDoubleRange(dbl, 0.5, 2.5);
        Assert.Equal((0.5, 2.5), (Functions.ValueGetDoubleRangeMin(dbl), Functions.ValueGetDoubleRangeMax(dbl)));

        var fr = Typed("GstFractionRange");
        // The Full form takes numerator and denominator pairs, and the other form takes two
        // fraction values. Each range is checked by comparing one end with an equal fraction.
        Functions.ValueSetFractionRangeFull(fr, 1, 2, 30, 1);
        Assert.Equal(0, Functions.ValueCompare(Functions.ValueGetFractionRangeMin(fr), Fraction(1, 2)));
        var fr2 = Typed("GstFractionRange");
        Functions.ValueSetFractionRange(fr2, Fraction(1, 2), Fraction(30, 1));
        Assert.Equal(0, Functions.ValueCompare(Functions.ValueGetFractionRangeMax(fr2), Fraction(30, 1)));

        var mask = Typed("GstBitmask");
        // The top bit and the two lowest bits survive the round trip, so all 64 bits are kept.
        Functions.ValueSetBitmask(mask, 0x8000_0000_0000_0003);
        Assert.Equal(0x8000_0000_0000_0003UL, Functions.ValueGetBitmask(mask));

        var flags = Typed("GstFlagSet");
        Functions.ValueSetFlagset(flags, 0x5, 0xf);
        Assert.Equal((0x5u, 0xfu), (Functions.ValueGetFlagsetFlags(flags), Functions.ValueGetFlagsetMask(flags)));

        var caps = Typed("GstCaps");
        Functions.ValueSetCaps(caps, Functions.CapsFromString("video/x-raw, width=(int)640"));
        Assert.Equal("video/x-raw, width=(int)640", Functions.ValueGetCaps(caps).ToString());

        var st = Typed("GstStructure");
        Functions.ValueSetStructure(st, Structure.NewFromString("cam, id=(int)7")!);
        Assert.True(Functions.ValueGetStructure(st).GetInt("id", out var id) && id == 7);
    }

    [Fact]
    public void CompareUnionSubtractSubsetAndFixateFollowGStreamer()
    {
        // 1 < 2 gives -1, and 1/2 compares equal to 2/4 because fractions compare by value.
        Assert.Equal(-1, Functions.ValueCompare(new GValue(1), new GValue(2)));
        Assert.Equal(0, Functions.ValueCompare(Fraction(1, 2), Fraction(2, 4)));
        Assert.Equal(2, Functions.ValueCompare(IntRange(1, 5), IntRange(2, 6))); // unordered

        // [1,5] and [3,8] overlap, so their union is the single range [1,8].
        Assert.True(Functions.ValueUnion(out var union, IntRange(1, 5), IntRange(3, 8)));
        Assert.Equal("[ 1, 8 ]", Functions.ValueSerialize(union));

        // Taking 5 out of [1,10] splits it into [1,4] and [6,10], printed as a list of ranges.
        Assert.True(Functions.ValueSubtract(out var diff, IntRange(1, 10), new GValue(5)));
        Assert.Equal("{ (GstIntRange)[ 1, 4 ], (GstIntRange)[ 6, 10 ] }", Functions.ValueSerialize(diff));
        // Removing a range that contains 5 from 5 leaves nothing, which gives false.
        Assert.False(Functions.ValueSubtract(out _, new GValue(5), IntRange(1, 10)));

        Assert.True(Functions.ValueIsSubset(new GValue(3), IntRange(1, 5)));

        Assert.False(Functions.ValueIsFixed(IntRange(1, 5)));
        Assert.True(Functions.ValueIsFixed(Fraction(1, 2)));
        var fixedValue = new GValue();
        // Fixating a range writes its lowest value, 4, into the empty destination. A value that is
        // already fixed gives false.
        Assert.True(Functions.ValueFixate(fixedValue, IntRange(4, 9)));
        Assert.Equal(4, fixedValue.GetInt());
        Assert.False(Functions.ValueFixate(new GValue(), new GValue(3)));
    }

    [Fact]
    public void FractionMathsReducesAndRefusesOverflow()
    {
        var product = Typed("GstFraction");
        // 3/4 × 2/9 = 6/36, which is printed reduced as 1/6.
        Assert.True(Functions.ValueFractionMultiply(product, Fraction(3, 4), Fraction(2, 9)));
        Assert.Equal("1/6", Functions.ValueSerialize(product));
        // int.MaxValue × 3 overflows, so the multiply returns false.
        Assert.False(Functions.ValueFractionMultiply(product, Fraction(int.MaxValue, 1), Fraction(3, 1)));

        var diff = Typed("GstFraction");
        // 1/2 − 1/3 = 3/6 − 2/6 = 1/6.
        Assert.True(Functions.ValueFractionSubtract(diff, Fraction(1, 2), Fraction(1, 3)));
        Assert.Equal("1/6", Functions.ValueSerialize(diff));
    }

    [Fact]
    public void ArraysAndListsKeepOrderConcatAndMerge()
    {
        var array = new GValue();
        // Init turns the empty value into an array. Prepend puts 1 before 2, and AppendAndTake
        // adds 3 at the end.
        ValueArray.Init(array, 2);
        ValueArray.AppendValue(array, new GValue(2));
        ValueArray.PrependValue(array, new GValue(1));
        ValueArray.AppendAndTakeValue(array, new GValue(3));
        Assert.Equal("< (int)1, (int)2, (int)3 >", Functions.ValueSerialize(array));

        GValue a = new(), b = new();
        ValueList.Init(a, 0);
        ValueList.Init(b, 0);
        ValueList.AppendValue(a, new GValue(1));
        ValueList.AppendAndTakeValue(a, new GValue(2));
        ValueList.AppendValue(b, new GValue(2));
        // Prepend leaves b holding 3 then 2, while a holds 1 then 2.
        ValueList.PrependValue(b, new GValue(3));

        // Concat keeps every element of a, then every element of b, including both 2s.
        ValueList.Concat(out var concat, a, b);
        Assert.Equal("{ (int)1, (int)2, (int)3, (int)2 }", Functions.ValueSerialize(concat));
        // Merge leaves out the 2 from b because a already holds it.
        ValueList.Merge(out var merged, a, b);
        Assert.Equal("{ (int)1, (int)2, (int)3 }", Functions.ValueSerialize(merged));
    }

    [Fact]
    public void FractionAndArrayParamSpecsDescribeTheirValues()
    {
        // The range runs from 0/1 to 60/1, with a default of 30/1.
        var fps = Functions.ParamSpecFraction("framerate", "Framerate", "Frames per second", 0, 1, 60, 1, 30, 1, GObject.ParamFlags.Readwrite);
        Assert.Equal(("framerate", "GstFraction"), (fps.Name, fps.ValueType.Name));
        // A default outside the range is refused.
        Assert.Null(Functions.ParamSpecFraction("bad", "Bad", "Bad", 0, 1, 60, 1, 90, 1, GObject.ParamFlags.Readwrite));

        var rates = Functions.ParamSpecArray("rates", "Rates", "Frame rates", fps, GObject.ParamFlags.Readwrite);
        Assert.Equal("GstValueArray", rates.ValueType.Name);
        var value = Typed("GstValueArray");
        // The array spec's element spec lets "1/2" and "30/1" be read as fractions.
        Assert.True(Functions.ValueDeserializeWithPspec(value, "<1/2, 30/1>", rates));
        Assert.Equal(2u, ValueArray.GetSize(value));
        // Index 1 holds 30/1.
        Assert.Equal(0, Functions.ValueCompare(ValueArray.GetValue(value, 1), Fraction(30, 1)));
    }
}
