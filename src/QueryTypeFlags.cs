/*
 * Managed form of GstQueryTypeFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// #GstQueryTypeFlags indicate the aspects of the different #GstQueryType values. You can get
/// the type flags of a #GstQueryType with the gst_query_type_get_flags() function.
/// </summary>
[System.Flags]
public enum QueryTypeFlags : uint
{
	/// <summary>
	/// Set if the query can travel upstream.
	/// </summary>
	Upstream = 1,
	/// <summary>
	/// Set if the query can travel downstream.
	/// </summary>
	Downstream = 2,
	/// <summary>
	/// Set if the query should be serialized with data flow.
	/// </summary>
	Serialized = 4
}
