/*
 * Managed form of GstStreamType; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// #GstStreamType describes a high level classification set for flows of data in #GstStream
/// objects.
/// </summary>
[Version("1.10")]
[System.Flags]
public enum StreamType : uint
{
	/// <summary>
	/// The stream is of unknown (unclassified) type.
	/// </summary>
	Unknown = 1,
	/// <summary>
	/// The stream is of audio data
	/// </summary>
	Audio = 2,
	/// <summary>
	/// The stream carries video data
	/// </summary>
	Video = 4,
	/// <summary>
	/// The stream is a muxed container type
	/// </summary>
	Container = 8,
	/// <summary>
	/// The stream contains subtitle / subpicture data.
	/// </summary>
	Text = 16
}
