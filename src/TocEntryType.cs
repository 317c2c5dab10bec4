/*
 * Managed form of GstTocEntryType; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The different types of TOC entries (see #GstTocEntry).
/// </summary>
public enum TocEntryType : int
{
	/// <summary>
	/// entry is an angle (i.e. an alternative)
	/// </summary>
	Angle = -3,
	/// <summary>
	/// entry is a version (i.e. alternative)
	/// </summary>
	Version = -2,
	/// <summary>
	/// entry is an edition (i.e. alternative)
	/// </summary>
	Edition = -1,
	/// <summary>
	/// invalid entry type value
	/// </summary>
	Invalid = 0,
	/// <summary>
	/// entry is a title (i.e. a part of a sequence)
	/// </summary>
	Title = 1,
	/// <summary>
	/// entry is a track (i.e. a part of a sequence)
	/// </summary>
	Track = 2,
	/// <summary>
	/// entry is a chapter (i.e. a part of a sequence)
	/// </summary>
	Chapter = 3
}
