/*
 * Managed form of GstGapFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The different flags that can be set on #GST_EVENT_GAP events. See gst_event_set_gap_flags()
/// for details.
/// </summary>
[Version("1.20")]
[System.Flags]
public enum GapFlags : uint
{
	/// <summary>
	/// The #GST_EVENT_GAP signals missing data, for example because of packet loss.
	/// </summary>
	Data = 1
}
