/*
 * Managed form of GstSeekType; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The different types of seek events. When constructing a seek event with gst_event_new_seek()
/// or when doing gst_segment_do_seek ().
/// </summary>
public enum SeekType : int
{
	/// <summary>
	/// no change in position is required
	/// </summary>
	None = 0,
	/// <summary>
	/// absolute position is requested
	/// </summary>
	Set = 1,
	/// <summary>
	/// relative position to duration is requested
	/// </summary>
	End = 2
}
