/*
 * Managed form of GstBufferFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// A set of buffer flags used to describe properties of a #GstBuffer.
/// </summary>
[System.Flags]
public enum BufferFlags : uint
{
	/// <summary>
	/// the buffer is live data and should be discarded in the PAUSED state.
	/// </summary>
	Live = 16,
	/// <summary>
	/// the buffer contains data that should be dropped because it will be clipped against the
	/// segment boundaries or because it does not contain data that should be shown to the user.
	/// </summary>
	DecodeOnly = 32,
	/// <summary>
	/// the buffer marks a data discontinuity in the stream. This typically occurs after a seek or a
	/// dropped buffer from a live or network source.
	/// </summary>
	Discont = 64,
	/// <summary>
	/// the buffer timestamps might have a discontinuity and this buffer is a good point to
	/// resynchronize.
	/// </summary>
	Resync = 128,
	/// <summary>
	/// the buffer data is corrupted.
	/// </summary>
	Corrupted = 256,
	/// <summary>
	/// the buffer contains a media specific marker. for video this is the end of a frame boundary,
	/// for audio this is the start of a talkspurt. for RTP packets this matches the marker flag in
	/// the RTP packet header.
	/// </summary>
	Marker = 512,
	/// <summary>
	/// the buffer contains header information that is needed to decode the following data.
	/// </summary>
	Header = 1024,
	/// <summary>
	/// the buffer has been created to fill a gap in the stream and contains media neutral data
	/// (elements can switch to optimized code path that ignores the buffer content).
	/// </summary>
	Gap = 2048,
	/// <summary>
	/// the buffer can be dropped without breaking the stream, for example to reduce bandwidth.
	/// </summary>
	Droppable = 4096,
	/// <summary>
	/// this unit cannot be decoded independently.
	/// </summary>
	DeltaUnit = 8192,
	/// <summary>
	/// this flag is set when memory of the buffer is added/removed
	/// </summary>
	TagMemory = 16384,
	/// <summary>
	/// Elements which write to disk or permanent storage should ensure the data is synced after
	/// writing the contents of this buffer.
	/// </summary>
	SyncAfter = 32768,
	/// <summary>
	/// This buffer is important and should not be dropped.
	/// </summary>
	NonDroppable = 65536,
	/// <summary>
	/// additional media specific flags can be added starting from this flag.
	/// </summary>
	Last = 1048576
}
