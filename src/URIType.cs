/*
 * Managed form of GstURIType; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The different types of URI direction.
/// </summary>
public enum URIType : int
{
	/// <summary>
	/// The URI direction is unknown
	/// </summary>
	Unknown = 0,
	/// <summary>
	/// The URI is a consumer.
	/// </summary>
	Sink = 1,
	/// <summary>
	/// The URI is a producer.
	/// </summary>
	Src = 2
}
