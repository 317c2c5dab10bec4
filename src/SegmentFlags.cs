/*
 * Managed form of GstSegmentFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// Flags for the GstSegment structure. Currently mapped to the corresponding values of the seek
/// flags.
/// </summary>
[System.Flags]
public enum SegmentFlags : uint
{
	/// <summary>
	/// no flags
	/// </summary>
	None = 0,
	/// <summary>
	/// reset the pipeline running_time to the segment running_time
	/// </summary>
	Reset = 1,
	/// <summary>
	/// perform skip playback (Since: 1.6)
	/// </summary>
	Trickmode = 16,
	/// <summary>
	/// Deprecated backward compatibility flag, replaced by @GST_SEGMENT_FLAG_TRICKMODE
	/// </summary>
	Skip = 16,
	/// <summary>
	/// send SEGMENT_DONE instead of EOS
	/// </summary>
	Segment = 8,
	/// <summary>
	/// Decode only keyframes, where possible (Since: 1.6)
	/// </summary>
	TrickmodeKeyUnits = 128,
	/// <summary>
	/// Decode only keyframes or forward predicted frames, where possible (Since: 1.18)
	/// </summary>
	TrickmodeForwardPredicted = 512,
	/// <summary>
	/// Do not decode any audio, where possible (Since: 1.6)
	/// </summary>
	TrickmodeNoAudio = 256
}
