/*
 * Managed form of GstIteratorResult; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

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
