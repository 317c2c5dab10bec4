/*
 * Managed form of GstRank; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// Element priority ranks. Defines the order in which the autoplugger (or similar rank-picking
/// mechanisms, such as e.g. gst_element_make_from_uri()) will choose this element over an
/// alternative one with the same function.
/// </summary>
public enum Rank : int
{
	/// <summary>
	/// will be chosen last or not at all
	/// </summary>
	None = 0,
	/// <summary>
	/// unlikely to be chosen
	/// </summary>
	Marginal = 64,
	/// <summary>
	/// likely to be chosen
	/// </summary>
	Secondary = 128,
	/// <summary>
	/// will be chosen first
	/// </summary>
	Primary = 256
}
