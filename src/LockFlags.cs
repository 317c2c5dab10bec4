/*
 * Managed form of GstLockFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// Flags used when locking miniobjects
/// </summary>
[System.Flags]
public enum LockFlags : uint
{
	/// <summary>
	/// lock for read access
	/// </summary>
	Read = 1,
	/// <summary>
	/// lock for write access
	/// </summary>
	Write = 2,
	/// <summary>
	/// lock for exclusive access
	/// </summary>
	Exclusive = 4,
	/// <summary>
	/// first flag that can be used for custom purposes
	/// </summary>
	Last = 256
}
