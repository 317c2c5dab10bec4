/*
 * Managed form of GstPadLinkCheck; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The amount of checking to be done when linking pads. @GST_PAD_LINK_CHECK_CAPS and
/// @GST_PAD_LINK_CHECK_TEMPLATE_CAPS are mutually exclusive. If both are specified, expensive
/// but safe @GST_PAD_LINK_CHECK_CAPS are performed.
/// </summary>
[System.Flags]
public enum PadLinkCheck : uint
{
	/// <summary>
	/// Don't check hierarchy or caps compatibility.
	/// </summary>
	Nothing = 0,
	/// <summary>
	/// Check the pads have same parents/grandparents. Could be omitted if it is already known that
	/// the two elements that own the pads are in the same bin.
	/// </summary>
	Hierarchy = 1,
	/// <summary>
	/// Check if the pads are compatible by using their template caps. This is much faster than
	/// @GST_PAD_LINK_CHECK_CAPS, but would be unsafe e.g. if one pad has %GST_CAPS_ANY.
	/// </summary>
	TemplateCaps = 2,
	/// <summary>
	/// Check if the pads are compatible by comparing the caps returned by gst_pad_query_caps().
	/// </summary>
	Caps = 4,
	/// <summary>
	/// Disables pushing a reconfigure event when pads are linked.
	/// </summary>
	NoReconfigure = 8,
	/// <summary>
	/// The default checks done when linking pads (i.e. the ones used by gst_pad_link()).
	/// </summary>
	Default = 5
}
