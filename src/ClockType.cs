/*
 * Managed form of GstClockType; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The different kind of clocks.
/// </summary>
public enum ClockType : int
{
	/// <summary>
	/// time since Epoch
	/// </summary>
	Realtime = 0,
	/// <summary>
	/// monotonic time since some unspecified starting point
	/// </summary>
	Monotonic = 1,
	/// <summary>
	/// some other time source is used (Since: 1.0.5)
	/// </summary>
	Other = 2,
	/// <summary>
	/// time since Epoch, but using International Atomic Time as reference (Since: 1.18)
	/// </summary>
	Tai = 3
}
