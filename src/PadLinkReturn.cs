/*
 * Managed form of GstPadLinkReturn; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// Result values from gst_pad_link and friends.
/// </summary>
public enum PadLinkReturn : int
{
	/// <summary>
	/// link succeeded
	/// </summary>
	Ok = 0,
	/// <summary>
	/// pads have no common grandparent
	/// </summary>
	WrongHierarchy = -1,
	/// <summary>
	/// pad was already linked
	/// </summary>
	WasLinked = -2,
	/// <summary>
	/// pads have wrong direction
	/// </summary>
	WrongDirection = -3,
	/// <summary>
	/// pads do not have common format
	/// </summary>
	Noformat = -4,
	/// <summary>
	/// pads cannot cooperate in scheduling
	/// </summary>
	Nosched = -5,
	/// <summary>
	/// refused for some reason
	/// </summary>
	Refused = -6
}
