/*
 * Managed form of GstMetaFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// Extra metadata flags.
/// </summary>
[System.Flags]
public enum MetaFlags : uint
{
	/// <summary>
	/// no flags
	/// </summary>
	None = 0,
	/// <summary>
	/// metadata should not be modified
	/// </summary>
	Readonly = 1,
	/// <summary>
	/// metadata is managed by a bufferpool
	/// </summary>
	Pooled = 2,
	/// <summary>
	/// metadata should not be removed
	/// </summary>
	Locked = 4,
	/// <summary>
	/// additional flags can be added starting from this flag.
	/// </summary>
	Last = 65536
}
