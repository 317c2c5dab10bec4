/*
 * Tests the date-time wrapper built from parts, ISO 8601 strings, Unix times and GLib date-times,
 * and checks which fields each one has set. Parts joins every field and the time-zone offset in
 * hours into one string. Each assertion therefore compares all fields at once.
 */
namespace Gst.Tests;

// Dates and times.
public class DateTimeTests
{
    public DateTimeTests() => GstFixture.Init();

    private static string Parts(DateTime d) =>
        $"{d.GetYear()}-{d.GetMonth()}-{d.GetDay()} {d.GetHour()}:{d.GetMinute()}:{d.GetSecond()}.{d.GetMicrosecond()} {d.GetTimeZoneOffset()}";

    [Fact]
    public void NewFromPartsReadsBackAndPrintsIso8601()
    {
        // The offset 5.5 is hours east of UTC and prints as +0530. The seconds 7.123456 keep their
        // microseconds in the parts but lose the fraction in the ISO string.
        var d = DateTime.New(5.5f, 2024, 2, 29, 13, 45, 7.123456)!;
        Assert.Equal("2024-2-29 13:45:7.123456 5.5", Parts(d));
        Assert.True(d.HasYear() && d.HasMonth() && d.HasDay() && d.HasTime() && d.HasSecond());
        Assert.Equal("2024-02-29T13:45:07+0530", d.ToIso8601String());
    }

    [Fact]
    public void Iso8601StringGivesTheSetPartsOnly()
    {
        // An offset of -0230 reads back as -2.5 hours.
        Assert.Equal("2021-3-4 5:6:7.891011 -2.5", Parts(DateTime.NewFromIso8601String("2021-03-04T05:06:07.891011-0230")!));

        // A year and month alone set only those two fields, and they print back in the same short
        // form.
        var month = DateTime.NewFromIso8601String("2021-03")!;
        Assert.True(month.HasYear() && month.HasMonth());
        Assert.False(month.HasDay() || month.HasTime() || month.HasSecond());
        Assert.Equal("2021-03", month.ToIso8601String());

        // A seconds value of -1 leaves the seconds unset, so HasSecond is false and the ISO string
        // stops at minutes.
        var noSeconds = DateTime.New(-3f, 2024, 2, 29, 13, 45, -1)!;
        Assert.True(noSeconds.HasTime());
        Assert.False(noSeconds.HasSecond());
        Assert.Equal("2024-02-29T13:45-0300", noSeconds.ToIso8601String());
        Assert.Equal("2020-07-04", DateTime.NewYmd(2020, 7, 4)!.ToIso8601String());

        // Unparsable text and an impossible month both give null instead of throwing.
        Assert.Null(DateTime.NewFromIso8601String("garbage"));
        Assert.Null(DateTime.NewFromIso8601String(""));
        Assert.Null(DateTime.NewYmd(2020, 13, 1));
    }

    [Fact]
    public void UnixTimeGivesUtcParts()
    {
        // 86400 + 3661 seconds is one day plus 1 h 1 min 1 s, so the UTC parts are 1970-01-02
        // 01:01:01 with no fraction.
        Assert.Equal("1970-1-2 1:1:1.0 0", Parts(DateTime.NewFromUnixEpochUtc(86400 + 3661)!));
        // 1_500_000 µs is 1.5 s. The ISO string drops the fraction and prints the zero offset as
        // Z.
        Assert.Equal("1970-1-1 0:0:1.500000 0", Parts(DateTime.NewFromUnixEpochUtcUsecs(1_500_000)!));
        Assert.Equal("1970-01-01T00:00:01Z", DateTime.NewFromUnixEpochUtcUsecs(1_500_000)!.ToIso8601String());
    }

    [Fact]
    public void GDateTimeRoundTrips()
    {
        // An offset of 2 hours and the fractional seconds survive conversion to a GLib date-time
        // and back.
        var g = DateTime.New(2f, 2024, 2, 29, 13, 45, 7.25)!.ToGDateTime()!;
        Assert.Equal((2024, 2, 29, 13, 45, 7.25), (g.GetYear(), g.GetMonth(), g.GetDayOfMonth(), g.GetHour(), g.GetMinute(), g.GetSeconds()));
        Assert.Equal("2024-2-29 13:45:7.250000 2", Parts(DateTime.NewFromGDateTime(g)!));
        Assert.Equal(2024, g.GetYear()); // still held by its wrapper after being handed over

        // A year-only date has no GLib date-time form, so the conversion gives null. Converting
        // back from null also gives null.
        Assert.Null(DateTime.NewY(2020)!.ToGDateTime());
        Assert.Null(DateTime.NewFromGDateTime(null));
    }
}
