/*
 * Managed form of GstSearchMode; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The different search modes.
/// </summary>
public enum SearchMode : int
{
	/// <summary>
	/// Only search for exact matches.
	/// </summary>
	Exact = 0,
	/// <summary>
	/// Search for an exact match or the element just before.
	/// </summary>
	Before = 1,
	/// <summary>
	/// Search for an exact match or the element just after.
	/// </summary>
	After = 2
}
