/*
 * Managed form of GstMapFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// Flags used when mapping memory
/// </summary>
[System.Flags]
public enum MapFlags : uint
{
	/// <summary>
	/// map for read access
	/// </summary>
	Read = 1,
	/// <summary>
	/// map for write access
	/// </summary>
	Write = 2,
	/// <summary>
	/// first flag that can be used for custom purposes
	/// </summary>
	FlagLast = 65536
}
