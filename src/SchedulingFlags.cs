/*
 * Managed form of GstSchedulingFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The different scheduling flags.
/// </summary>
[System.Flags]
public enum SchedulingFlags : uint
{
	/// <summary>
	/// if seeking is possible
	/// </summary>
	Seekable = 1,
	/// <summary>
	/// if sequential access is recommended
	/// </summary>
	Sequential = 2,
	/// <summary>
	/// if bandwidth is limited and buffering possible (since 1.2)
	/// </summary>
	BandwidthLimited = 4
}
