/*
 * Managed form of GstTagFlag; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// Extra tag flags used when registering tags.
/// </summary>
public enum TagFlag : int
{
	/// <summary>
	/// undefined flag
	/// </summary>
	Undefined = 0,
	/// <summary>
	/// tag is meta data
	/// </summary>
	Meta = 1,
	/// <summary>
	/// tag is encoded
	/// </summary>
	Encoded = 2,
	/// <summary>
	/// tag is decoded
	/// </summary>
	Decoded = 3,
	/// <summary>
	/// number of tag flags
	/// </summary>
	Count = 4
}
