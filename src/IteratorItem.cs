/*
 * Managed form of GstIteratorItem; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The result of a #GstIteratorItemFunction.
/// </summary>
public enum IteratorItem : int
{
	/// <summary>
	/// Skip this item
	/// </summary>
	Skip = 0,
	/// <summary>
	/// Return item
	/// </summary>
	Pass = 1,
	/// <summary>
	/// Stop after this item.
	/// </summary>
	End = 2
}
