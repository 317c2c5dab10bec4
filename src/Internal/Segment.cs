/*
 * Declares the native entry points for playback segments. They cover creation, copying, freeing,
 * seeking, clipping and conversion between positions, running time and stream time in a given
 * format. Segments cross as SafeHandles: New and Copy return owned handles, and Free takes an
 * unowned one. Results made of more than one value come back through out parameters.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

    public class Segment {

	[DllImport ("Gst", EntryPoint = "gst_segment_new")]
	public static extern SegmentOwnedHandle New ();

	[DllImport ("Gst", EntryPoint = "gst_segment_get_type")]
	public static extern nuint GetGType ();

	/// <summary>
	/// clipStart and clipStop are out parameters, so callers supply no initial values, and the
	/// marshaller copies back whatever the native call writes.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_segment_clip")]
	public static extern bool Clip (SegmentHandle segment, Format format, UInt64 start, UInt64 stop, out UInt64 clipStart, out UInt64 clipStop);

	[DllImport ("Gst", EntryPoint = "gst_segment_copy")]
	public static extern SegmentOwnedHandle Copy (SegmentHandle segment);

	/// <summary>
	/// Writes into an existing dest segment rather than allocating one, unlike Copy, which returns
	/// a new owned handle.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_segment_copy_into")]
	public static extern void CopyInto (SegmentHandle src, SegmentHandle dest);

	/// <summary>
	/// The seek enums marshal as their underlying integers, and update is an out flag that the
	/// native call sets alongside the bool result.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_segment_do_seek")]
	public static extern bool DoSeek (SegmentHandle segment, double rate, Format format, SeekFlags flags, SeekType startType, UInt64 start, SeekType stopType, UInt64 stop, out bool update);

	[DllImport ("Gst", EntryPoint = "gst_segment_free")]
	public static extern void Free (SegmentUnownedHandle segment);

	[DllImport ("Gst", EntryPoint = "gst_segment_init")]
	public static extern void Init (SegmentHandle segment, Format format);

	[DllImport ("Gst", EntryPoint = "gst_segment_is_equal")]
	[Version ("1.6")]
	public static extern bool IsEqual (SegmentHandle s0, SegmentHandle s1);

	/// <summary>
	/// The offset is a signed Int64, unlike the unsigned times elsewhere here, so negative offsets
	/// can be passed.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_segment_offset_running_time")]
	[Version ("1.2.3")]
	public static extern bool OffsetRunningTime (SegmentHandle segment, Format format, Int64 offset);

	[DllImport ("Gst", EntryPoint = "gst_segment_position_from_running_time")]
	[Version ("1.8")]
	public static extern UInt64 PositionFromRunningTime (SegmentHandle segment, Format format, UInt64 runningTime);

	/// <summary>
	/// The Full variants return an int together with an out value, whereas the plain variants
	/// return the UInt64 result directly.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_segment_position_from_running_time_full")]
	[Version ("1.8")]
	public static extern int PositionFromRunningTimeFull (SegmentHandle segment, Format format, UInt64 runningTime, out UInt64 position);

	[DllImport ("Gst", EntryPoint = "gst_segment_position_from_stream_time")]
	[Version ("1.8")]
	public static extern UInt64 PositionFromStreamTime (SegmentHandle segment, Format format, UInt64 streamTime);

	[DllImport ("Gst", EntryPoint = "gst_segment_position_from_stream_time_full")]
	[Version ("1.8")]
	public static extern int PositionFromStreamTimeFull (SegmentHandle segment, Format format, UInt64 streamTime, out UInt64 position);

	[DllImport ("Gst", EntryPoint = "gst_segment_set_running_time")]
	public static extern bool SetRunningTime (SegmentHandle segment, Format format, UInt64 runningTime);

	[DllImport ("Gst", EntryPoint = "gst_segment_to_position")]
	public static extern UInt64 ToPosition (SegmentHandle segment, Format format, UInt64 runningTime);

	[DllImport ("Gst", EntryPoint = "gst_segment_to_running_time")]
	public static extern UInt64 ToRunningTime (SegmentHandle segment, Format format, UInt64 position);

	[DllImport ("Gst", EntryPoint = "gst_segment_to_running_time_full")]
	[Version ("1.6")]
	public static extern int ToRunningTimeFull (SegmentHandle segment, Format format, UInt64 position, out UInt64 runningTime);

	[DllImport ("Gst", EntryPoint = "gst_segment_to_stream_time")]
	[Version ("1.8")]
	public static extern UInt64 ToStreamTime (SegmentHandle segment, Format format, UInt64 position);

	[DllImport ("Gst", EntryPoint = "gst_segment_to_stream_time_full")]
	[Version ("1.8")]
	public static extern int ToStreamTimeFull (SegmentHandle segment, Format format, UInt64 position, out UInt64 streamTime);

    }
}
