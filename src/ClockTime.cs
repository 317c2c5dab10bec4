/*
 * GstClockTime, a guint64 count of nanoseconds, as a value type of the same size, so it is passed
 * to and returned from native code as it is. It converts to and from ulong without a cast, which
 * also gives it ulong's arithmetic and comparisons.
 */
using System.Runtime.InteropServices;

namespace Gst;

/// <summary>
/// A datatype to hold a time, measured in nanoseconds.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct ClockTime : System.IEquatable<ClockTime>
{
	private readonly ulong _value;

	public ClockTime(ulong value) => _value = value;

	/// <summary>
	/// Constant to define an undefined clock time (GST_CLOCK_TIME_NONE).
	/// </summary>
	public static readonly ClockTime None = new ClockTime(ulong.MaxValue);

	public ulong Value => _value;

	/// <summary>
	/// Whether the time is a valid time, that is not <see cref="None" /> (GST_CLOCK_TIME_IS_VALID).
	/// </summary>
	public bool IsValid => _value != ulong.MaxValue;

	public static implicit operator ClockTime(ulong value) => new ClockTime(value);

	public static implicit operator ulong(ClockTime time) => time._value;

	public bool Equals(ClockTime other) => _value == other._value;

	public override bool Equals(object? obj) => obj is ClockTime other && Equals(other);

	public override int GetHashCode() => _value.GetHashCode();

	public override string ToString() => _value.ToString();
}
