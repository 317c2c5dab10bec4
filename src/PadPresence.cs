/*
 * Managed form of GstPadPresence; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// Indicates when this pad will become available.
/// </summary>
public enum PadPresence : int
{
	/// <summary>
	/// the pad is always available
	/// </summary>
	Always = 0,
	/// <summary>
	/// the pad will become available depending on the media stream
	/// </summary>
	Sometimes = 1,
	/// <summary>
	/// the pad is only available on request with gst_element_request_pad().
	/// </summary>
	Request = 2
}
