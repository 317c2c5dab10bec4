/*
 * Managed form of GstSeekFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// Flags to be used with gst_element_seek() or gst_event_new_seek(). All flags can be used
/// together.
/// </summary>
[System.Flags]
public enum SeekFlags : uint
{
	/// <summary>
	/// no flag
	/// </summary>
	None = 0,
	/// <summary>
	/// flush pipeline
	/// </summary>
	Flush = 1,
	/// <summary>
	/// accurate position is requested, this might be considerably slower for some formats.
	/// </summary>
	Accurate = 2,
	/// <summary>
	/// seek to the nearest keyframe. This might be faster but less accurate.
	/// </summary>
	KeyUnit = 4,
	/// <summary>
	/// perform a segment seek.
	/// </summary>
	Segment = 8,
	/// <summary>
	/// when doing fast forward or fast reverse playback, allow elements to skip frames instead of
	/// generating all frames. (Since: 1.6)
	/// </summary>
	Trickmode = 16,
	/// <summary>
	/// Deprecated backward compatibility flag, replaced by %GST_SEEK_FLAG_TRICKMODE
	/// </summary>
	Skip = 16,
	/// <summary>
	/// go to a location before the requested position, if %GST_SEEK_FLAG_KEY_UNIT this means the
	/// keyframe at or before the requested position the one at or before the seek target.
	/// </summary>
	SnapBefore = 32,
	/// <summary>
	/// go to a location after the requested position, if %GST_SEEK_FLAG_KEY_UNIT this means the
	/// keyframe at of after the requested position.
	/// </summary>
	SnapAfter = 64,
	/// <summary>
	/// go to a position near the requested position, if %GST_SEEK_FLAG_KEY_UNIT this means the
	/// keyframe closest to the requested position, if both keyframes are at an equal distance,
	/// behaves like %GST_SEEK_FLAG_SNAP_BEFORE.
	/// </summary>
	SnapNearest = 96,
	/// <summary>
	/// when doing fast forward or fast reverse playback, request that elements only decode
	/// keyframes and skip all other content, for formats that have keyframes. (Since: 1.6)
	/// </summary>
	TrickmodeKeyUnits = 128,
	/// <summary>
	/// when doing fast forward or fast reverse playback, request that audio decoder elements skip
	/// decoding and output only gap events or silence. (Since: 1.6)
	/// </summary>
	TrickmodeNoAudio = 256,
	/// <summary>
	/// When doing fast forward or fast reverse playback, request that elements only decode
	/// keyframes and forward predicted frames and skip all other content (for example B-Frames),
	/// for formats that have keyframes and forward predicted frames. (Since: 1.18)
	/// </summary>
	TrickmodeForwardPredicted = 512,
	/// <summary>
	/// Signals that a rate change should be applied immediately. Only valid if start/stop position
	/// are GST_CLOCK_TIME_NONE, the playback direction does not change and the seek is not
	/// flushing. (Since: 1.18)
	/// </summary>
	InstantRateChange = 1024
}
