/*
 * GstClockTimeDiff, a gint64 difference between two clock times in nanoseconds, as a value type of
 * the same size, so it is passed to and returned from native code as it is. It converts to and
 * from long without a cast, which also gives it long's arithmetic and comparisons.
 */
using System.Runtime.InteropServices;

namespace Gst;

/// <summary>
/// A datatype to hold a time difference, measured in nanoseconds.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct ClockTimeDiff : System.IEquatable<ClockTimeDiff>
{
	private readonly long _value;

	public ClockTimeDiff(long value) => _value = value;

	public long Value => _value;

	public static implicit operator ClockTimeDiff(long value) => new ClockTimeDiff(value);

	public static implicit operator long(ClockTimeDiff diff) => diff._value;

	public bool Equals(ClockTimeDiff other) => _value == other._value;

	public override bool Equals(object? obj) => obj is ClockTimeDiff other && Equals(other);

	public override int GetHashCode() => _value.GetHashCode();

	public override string ToString() => _value.ToString();
}
