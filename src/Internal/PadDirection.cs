/*
 * The native form of GstPadDirection that the import declarations in Gst.Internal name; it has
 * the same values as Gst.PadDirection, so a cast converts between the two.
 */
namespace Gst.Internal;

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
