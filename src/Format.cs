/*
 * Managed form of GstFormat; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// Standard predefined formats
/// </summary>
public enum Format : int
{
	/// <summary>
	/// undefined format
	/// </summary>
	Undefined = 0,
	/// <summary>
	/// the default format of the pad/element. This can be samples for raw audio, frames/fields for
	/// raw video (some, but not all, elements support this; use @GST_FORMAT_TIME if you don't have
	/// a good reason to query for samples/frames)
	/// </summary>
	Default = 1,
	/// <summary>
	/// bytes
	/// </summary>
	Bytes = 2,
	/// <summary>
	/// time in nanoseconds
	/// </summary>
	Time = 3,
	/// <summary>
	/// buffers (few, if any, elements implement this as of May 2009)
	/// </summary>
	Buffers = 4,
	/// <summary>
	/// percentage of stream (few, if any, elements implement this as of May 2009)
	/// </summary>
	Percent = 5
}
