/*
 * The native form of GstIteratorResult that the import declarations in Gst.Internal name; it has
 * the same values as Gst.IteratorResult, so a cast converts between the two.
 */
namespace Gst.Internal;

/// <summary>
/// The result of gst_iterator_next().
/// </summary>
public enum IteratorResult : int
{
	/// <summary>
	/// No more items in the iterator
	/// </summary>
	Done = 0,
	/// <summary>
	/// An item was retrieved
	/// </summary>
	Ok = 1,
	/// <summary>
	/// Datastructure changed while iterating
	/// </summary>
	Resync = 2,
	/// <summary>
	/// An error happened
	/// </summary>
	Error = 3
}
