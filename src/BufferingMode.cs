/*
 * Managed form of GstBufferingMode; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The different types of buffering methods.
/// </summary>
public enum BufferingMode : int
{
	/// <summary>
	/// a small amount of data is buffered
	/// </summary>
	Stream = 0,
	/// <summary>
	/// the stream is being downloaded
	/// </summary>
	Download = 1,
	/// <summary>
	/// the stream is being downloaded in a ringbuffer
	/// </summary>
	Timeshift = 2,
	/// <summary>
	/// the stream is a live stream
	/// </summary>
	Live = 3
}
