/*
 * Managed form of GstStreamFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

[Version("1.2")]
[System.Flags]
public enum StreamFlags : uint
{
	/// <summary>
	/// This stream has no special attributes
	/// </summary>
	None = 0,
	/// <summary>
	/// This stream is a sparse stream (e.g. a subtitle stream), data may flow only in irregular
	/// intervals with large gaps in between.
	/// </summary>
	Sparse = 1,
	/// <summary>
	/// This stream should be selected by default. This flag may be used by demuxers to signal that
	/// a stream should be selected by default in a playback scenario.
	/// </summary>
	Select = 2,
	/// <summary>
	/// This stream should not be selected by default. This flag may be used by demuxers to signal
	/// that a stream should not be selected by default in a playback scenario, but only if
	/// explicitly selected by the user (e.g. an audio track for the hard of hearing or a director's
	/// commentary track).
	/// </summary>
	Unselect = 4
}
