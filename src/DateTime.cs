using GLib;
using GObject;
using System;

namespace Gst;

/// <remarks>
/// DateTime can represent the Gregorian date with year, month, and day. It
/// additionally can represent a time with hours, minutes, seconds, and
/// microseconds (six decimals of seconds). Either the date or the time parts
/// are optional, but datetime cannot be empty. Where only times are used, the
/// type GST_TIME_TYPE_NONE can be used instead of DateTime. When both date
/// and time are empty (or when the type is GST_TIME_TYPE_NONE),
/// <c>NULL</c> may be used instead of DateTime to save a memory allocation.
/// 
/// Date-time information also includes the timezone offset from UTC. This is
/// an offset in quarter hours defining the timezone of the date-time.
/// 
/// DateTime is a refcounted type. The reference counting has been taken from
/// GLib, so that the type can be copied cheaply.
/// 
/// GST_DATE_TIME_FORMAT/gst_date_time_strftime() and gst_date_time_new_from_iso8601_string() can be used to
/// serialize and deserialize date-time values.
/// </remarks>
public sealed class DateTime : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, System.IEquatable<DateTime>, System.IDisposable
{
    public Gst.Internal.DateTimeOwnedHandle Handle { get; }

    public DateTime(Gst.Internal.DateTimeOwnedHandle handle)
    {
        Handle = handle;
        // Tells the runtime how much unmanaged memory this wrapper keeps alive, so collection
        // happens in step with native allocations.
        Handle.SetMemoryPressure();
    }
    
    static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
    {
        // When the caller does not own the handle, FromUnowned takes a reference of its own, so
        // this wrapper can release it later without affecting the caller.
        return new DateTime(ownsHandle ? new Gst.Internal.DateTimeOwnedHandle(handle) : Gst.Internal.DateTimeOwnedHandle.FromUnowned(handle));
    }

    /// <summary>Creates a new datetime object from the given components. These must be in the right ranges, no error checking is done.</summary>
    /// <param name="tzoffset">Offset from UTC in hours</param>
    /// <param name="year">Year between 1 and 9999</param>
    /// <param name="month">Month between 1 and 12</param>
    /// <param name="day">Day between 1 and 31</param>
    /// <param name="hour">Hour between 0 and 23</param>
    /// <param name="minute">Minute between 0 and 59</param>
    /// <param name="seconds">Seconds between 0.0 and 59.999999</param>
    /// <returns>A new DateTime object or <c>NULL</c>.</returns>
    public static Gst.DateTime? New(float tzoffset, int year, int month, int day, int hour, int minute, double seconds)
    {

        // No range checking happens here; out-of-range components reach native code as they are,
        // and a null result surfaces as null.
        var __result = Gst.Internal.DateTime.New(tzoffset, year, month, day, hour, minute, seconds);

        // Every factory method maps an invalid native handle to null instead of raising an
        // exception.
        return __result.IsInvalid ? null : new Gst.DateTime(__result);
    }

    /// <summary>Creates a new DateTime object from <paramref name="dt"/>.</summary>
    /// <param name="dt">a GDateTime object to read time and date values from</param>
    /// <returns>a new DateTime object or <c>NULL</c>.</returns>
    public static Gst.DateTime? NewFromGDateTime(GLib.DateTime? dt)
    {
        // A null input is passed as a null handle instead of throwing, and the native result
        // decides what comes back.
        var dtHandle = dt?.Handle.UnownedCopy() ?? GLib.Internal.DateTimeUnownedHandle.NullHandle;

        var __result = Gst.Internal.DateTime.NewFromGDateTime(dtHandle);

        return __result.IsInvalid ? null : new Gst.DateTime(__result);
    }

    /// <summary>Tries to parse common variants of ISO-8601 datetime strings into a Gst.DateTime.</summary>
    /// <param name="string">ISO-8601-formatted datetime string.</param>
    /// <returns>a new DateTime, or <c>NULL</c> on error</returns>
    public static Gst.DateTime? NewFromIso8601String(string @string)
    {

        // The input string is converted to UTF-8 and freed when the block ends; parse failure
        // gives null rather than an exception.
        using (var stringOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(@string))
        {
            var __result = Gst.Internal.DateTime.NewFromIso8601String(stringOwnedHandle);

            return __result.IsInvalid ? null : new Gst.DateTime(__result);
        }
    }

    /// <summary>Creates a new DateTime using the date and times in the gregorian calendar based on the local time and the UTC offset obtained from the Unix epoch value.</summary>
    /// <param name="secs">Seconds from the Unix epoch</param>
    /// <returns>a new DateTime or <c>NULL</c></returns>
    public static Gst.DateTime? NewFromUnixEpochLocalTime(long secs)
    {

        var __result = Gst.Internal.DateTime.NewFromUnixEpochLocalTime(secs);

        return __result.IsInvalid ? null : new Gst.DateTime(__result);
    }

    /// <summary>Creates a new DateTime using the date and times in the gregorian calendar based on the local time and the UTC offset obtained from the Unix epoch value.</summary>
    /// <param name="usecs">Microseconds from the Unix epoch</param>
    /// <returns>a new DateTime or <c>NULL</c></returns>
    [Version("1.18")]
    public static Gst.DateTime? NewFromUnixEpochLocalTimeUsecs(long usecs)
    {

        var __result = Gst.Internal.DateTime.NewFromUnixEpochLocalTimeUsecs(usecs);

        return __result.IsInvalid ? null : new Gst.DateTime(__result);
    }

    /// <summary>Creates a new DateTime using the date and times in the gregorian calendar in UTC based on <paramref name="secs"/>, which is approximately the number of seconds since the epoch on 1970-01-01 at midnight, UTC. This is the same as the UNIX epoch with the difference that the UNIX epoch is expressed in UTC and DateTime as the gregorian date in UTC.</summary>
    /// <param name="secs">Seconds from the Unix epoch</param>
    /// <returns>a new DateTime, or <c>NULL</c> on error</returns>
    public static Gst.DateTime? NewFromUnixEpochUtc(long secs)
    {

        // For example, secs = 0 gives 1970-01-01 00:00:00 in UTC, with offset 0.
        var __result = Gst.Internal.DateTime.NewFromUnixEpochUtc(secs);

        return __result.IsInvalid ? null : new Gst.DateTime(__result);
    }

    /// <summary>Like gst_date_time_new_from_unix_epoch_utc(), but with microsecond instead of second precision.</summary>
    /// <param name="usecs">Microseconds from the Unix epoch</param>
    /// <returns>a new DateTime, or <c>NULL</c> on error</returns>
    [Version("1.18")]
    public static Gst.DateTime? NewFromUnixEpochUtcUsecs(long usecs)
    {

        // One second equals 1,000,000 usecs here, so usecs = 1,500,000 maps to 00:00:01 plus
        // 500,000 microseconds after the epoch.
        var __result = Gst.Internal.DateTime.NewFromUnixEpochUtcUsecs(usecs);

        return __result.IsInvalid ? null : new Gst.DateTime(__result);
    }

    /// <summary>Creates a new datetime object representing the given date and time in the local timezone. These must be in the right ranges, no error checking is done.</summary>
    /// <param name="year">Year between 1 and 9999</param>
    /// <param name="month">Month between 1 and 12</param>
    /// <param name="day">Day between 1 and 31</param>
    /// <param name="hour">Hour between 0 and 23</param>
    /// <param name="minute">Minute between 0 and 59</param>
    /// <param name="seconds">Seconds between 0.0 and 59.999999</param>
    /// <returns>A new DateTime object or <c>NULL</c>.</returns>
    public static Gst.DateTime? NewLocalTime(int year, int month, int day, int hour, int minute, double seconds)
    {

        var __result = Gst.Internal.DateTime.NewLocalTime(year, month, day, hour, minute, seconds);

        return __result.IsInvalid ? null : new Gst.DateTime(__result);
    }

    /// <summary>Creates a new DateTime using the current date and time in the local timezone.</summary>
    /// <returns>a new DateTime or <c>NULL</c></returns>
    public static Gst.DateTime? NewNowLocalTime()
    {

        var __result = Gst.Internal.DateTime.NewNowLocalTime();

        return __result.IsInvalid ? null : new Gst.DateTime(__result);
    }

    /// <summary>Creates a new DateTime using the current date and time in UTC.</summary>
    /// <returns>a new DateTime or <c>NULL</c></returns>
    public static Gst.DateTime? NewNowUtc()
    {

        var __result = Gst.Internal.DateTime.NewNowUtc();

        return __result.IsInvalid ? null : new Gst.DateTime(__result);
    }

    /// <summary>Creates a new DateTime representing the given year.</summary>
    /// <param name="year">year between 1 and 9999</param>
    /// <returns>A new DateTime object or <c>NULL</c>.</returns>
    public static Gst.DateTime? NewY(int year)
    {

        var __result = Gst.Internal.DateTime.NewY(year);

        return __result.IsInvalid ? null : new Gst.DateTime(__result);
    }

    /// <summary>Creates a new DateTime using the given year and month.</summary>
    /// <param name="year">the gregorian year</param>
    /// <param name="month">the gregorian month</param>
    /// <returns>a new DateTime or <c>NULL</c></returns>
    public static Gst.DateTime? NewYm(int year, int month)
    {

        var __result = Gst.Internal.DateTime.NewYm(year, month);

        return __result.IsInvalid ? null : new Gst.DateTime(__result);
    }

    /// <summary>Creates a new DateTime using the given date in the gregorian calendar.</summary>
    /// <param name="year">the gregorian year</param>
    /// <param name="month">the gregorian month</param>
    /// <param name="day">the day of the gregorian month</param>
    /// <returns>a new DateTime or <c>NULL</c></returns>
    public static Gst.DateTime? NewYmd(int year, int month, int day)
    {

        var __result = Gst.Internal.DateTime.NewYmd(year, month, day);

        return __result.IsInvalid ? null : new Gst.DateTime(__result);
    }

    /// <summary>
    /// Exposes the raw pointer for boxed-record marshalling; the pointer stays valid only while
    /// Handle is not disposed.
    /// </summary>
    nint GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();
    
    /// <summary>Retrieves the <c>GType</c> of this type</summary>
    /// <returns>The native <c>GType</c> of this type</returns>
    public static GObject.Type GetGType ()
    {
        return (GObject.Type) Gst.Internal.DateTime.GetGType();
    }

    /// <summary>Retrieves the day of the date represented in <paramref name="datetime"/> in the gregorian calendar.</summary>
    /// <returns>The day of this DateTime.</returns>
    public int GetDay()
    {
        var datetime = Handle;

        var __result = Gst.Internal.DateTime.GetDay(datetime);

        return __result;
    }

    /// <summary>Retrieves the hour of the day represented by <paramref name="datetime"/> in the gregorian calendar.</summary>
    /// <returns>The hours of the day represented by datetime.</returns>
    public int GetHour()
    {
        var datetime = Handle;

        var __result = Gst.Internal.DateTime.GetHour(datetime);

        return __result;
    }

    /// <summary>Retrieves the fractional part of the seconds in microseconds represented by <paramref name="datetime"/> in the gregorian calendar.</summary>
    /// <returns>The microsecond of the second of the minute represented by datetime.</returns>
    public int GetMicrosecond()
    {
        var datetime = Handle;

        var __result = Gst.Internal.DateTime.GetMicrosecond(datetime);

        return __result;
    }

    /// <summary>Retrieves the minute of the hour represented in <paramref name="datetime"/></summary>
    /// <returns>The minute of the hour.</returns>
    public int GetMinute()
    {
        var datetime = Handle;

        var __result = Gst.Internal.DateTime.GetMinute(datetime);

        return __result;
    }

    /// <summary>Retrieves the month of the year represented in <paramref name="datetime"/> in the gregorian calendar.</summary>
    /// <returns>The month represented in datetime.</returns>
    public int GetMonth()
    {
        var datetime = Handle;

        var __result = Gst.Internal.DateTime.GetMonth(datetime);

        return __result;
    }

    /// <summary>Retrieves the second of the minute of the time represented in <paramref name="datetime"/> in the gregorian calendar.</summary>
    /// <returns>The second of the minute.</returns>
    public int GetSecond()
    {
        var datetime = Handle;

        var __result = Gst.Internal.DateTime.GetSecond(datetime);

        return __result;
    }

    /// <summary>Retrieves the offset from UTC in hours that the timezone specified in <paramref name="datetime"/> represents. Timezones ahead (to the east) of UTC have positive values, timezones before (to the west) have negative values. If the timezone is UTC, 0 is returned. Daylight savings time is not signalled additionally.</summary>
    /// <returns>Offset to UTC in hours.</returns>
    public float GetTimeZoneOffset()
    {
        var datetime = Handle;

        // The offset is a float so half-hour zones show as fractions, for example 5.5 for +05:30.
        var __result = Gst.Internal.DateTime.GetTimeZoneOffset(datetime);

        return __result;
    }

    /// <summary>Retrieves the year of this DateTime</summary>
    /// <returns>The year of this DateTime</returns>
    public int GetYear()
    {
        var datetime = Handle;

        var __result = Gst.Internal.DateTime.GetYear(datetime);

        return __result;
    }

    /// <summary>Returns TRUE if <paramref name="datetime"/> contains a day.</summary>
    /// <returns>whether datetime contains a day</returns>
    public bool HasDay()
    {
        var datetime = Handle;

        var __result = Gst.Internal.DateTime.HasDay(datetime);

        return __result;
    }

    /// <summary>Returns TRUE if <paramref name="datetime"/> contains a month.</summary>
    /// <returns>whether datetime contains a month</returns>
    public bool HasMonth()
    {
        var datetime = Handle;

        var __result = Gst.Internal.DateTime.HasMonth(datetime);

        return __result;
    }

    /// <summary>Returns TRUE if <paramref name="datetime"/> contains a second.</summary>
    /// <returns>whether datetime contains a second</returns>
    public bool HasSecond()
    {
        var datetime = Handle;

        var __result = Gst.Internal.DateTime.HasSecond(datetime);

        return __result;
    }

    /// <summary>Returns TRUE if <paramref name="datetime"/> contains a time.</summary>
    /// <returns>whether datetime has a time</returns>
    public bool HasTime()
    {
        var datetime = Handle;

        var __result = Gst.Internal.DateTime.HasTime(datetime);

        return __result;
    }

    /// <summary>Returns TRUE if <paramref name="datetime"/> contains a year.</summary>
    /// <returns>whether datetime contains a year</returns>
    public bool HasYear()
    {
        var datetime = Handle;

        var __result = Gst.Internal.DateTime.HasYear(datetime);

        return __result;
    }

    /// <summary>Atomically increments the reference count of <paramref name="datetime"/> by one. This function is threadsafe and may be called from any thread.</summary>
    /// <returns>The same DateTime with the reference count incremented by one</returns>
    public Gst.DateTime Ref()
    {
        var datetime = Handle;

        // The returned wrapper owns the reference added here and must be disposed separately from
        // this one.
        var __result = Gst.Internal.DateTime.Ref(datetime);

        return new Gst.DateTime(__result);
    }

    /// <summary>Creates a new GDateTime from <paramref name="datetime"/>. The date, time and timezone information are copied 1:1 and no timezone conversion is performed.</summary>
    /// <returns>Newly-allocated GLib.DateTime.</returns>
    public GLib.DateTime? ToGDateTime()
    {
        var datetime = Handle;

        var __result = Gst.Internal.DateTime.ToGDateTime(datetime);

        // A missing result comes back as null rather than an exception.
        return __result.IsInvalid ? null : new GLib.DateTime(__result);
    }

    /// <summary>Creates an ISO 8601 string representation of the provided DateTime object.</summary>
    /// <returns>string form of an ISO 8601 datetime. The caller should g_free the string when no longer needed.</returns>
    public string ToIso8601String()
    {
        var datetime = Handle;

        var __result = Gst.Internal.DateTime.ToIso8601String(datetime);

        // Converts the native string into a managed string.
        return __result.ConvertToString();
    }

    /// <summary>Atomically decrements the reference count of <paramref name="datetime"/> by one. This function is MT safe and may be called from any thread.</summary>
    public void Unref()
    {
        // An unowned copy is passed so that Handle keeps its own reference state; Unref therefore
        // drops a native count that Handle does not track.
        var datetime = Handle.UnownedCopy();

        Gst.Internal.DateTime.Unref(datetime);
    }

    public bool Equals (DateTime? other)
    {
        if (other is null)
            return false;

        if (ReferenceEquals (this, other))
            return true;

        // Equality follows the handle, so two separate DateTime values holding the same date are
        // equal only if their handles compare equal.
        return Handle.Equals(other.Handle);
    }

    public override bool Equals (object? obj) => ReferenceEquals(this, obj) || (obj is DateTime other && Equals(other));
    public override int GetHashCode() => Handle.GetHashCode();
    /// <summary>
    /// Dispose releases the reference this wrapper owns; any getter called afterwards works on a
    /// disposed handle.
    /// </summary>
    public void Dispose() => Handle.Dispose();
}
