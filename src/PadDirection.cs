/*
 * Managed form of GstPadDirection; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The direction of a pad.
/// </summary>
public enum PadDirection : int
{
	/// <summary>
	/// direction is unknown.
	/// </summary>
	Unknown = 0,
	/// <summary>
	/// the pad is a source pad.
	/// </summary>
	Src = 1,
	/// <summary>
	/// the pad is a sink pad.
	/// </summary>
	Sink = 2
}
