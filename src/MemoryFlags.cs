/*
 * Managed form of GstMemoryFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// Flags for wrapped memory.
/// </summary>
[System.Flags]
public enum MemoryFlags : uint
{
	/// <summary>
	/// memory is readonly. It is not allowed to map the memory with #GST_MAP_WRITE.
	/// </summary>
	Readonly = 2,
	/// <summary>
	/// memory must not be shared. Copies will have to be made when this memory needs to be shared
	/// between buffers. (DEPRECATED: do not use in new code, instead you should create a custom
	/// GstAllocator for memory pooling instead of relying on the GstBuffer they were originally
	/// attached to.)
	/// </summary>
	NoShare = 16,
	/// <summary>
	/// the memory prefix is filled with 0 bytes
	/// </summary>
	ZeroPrefixed = 32,
	/// <summary>
	/// the memory padding is filled with 0 bytes
	/// </summary>
	ZeroPadded = 64,
	/// <summary>
	/// the memory is physically contiguous. (Since: 1.2)
	/// </summary>
	PhysicallyContiguous = 128,
	/// <summary>
	/// the memory can't be mapped via gst_memory_map() without any preconditions. (Since: 1.2)
	/// </summary>
	NotMappable = 256,
	/// <summary>
	/// first flag that can be used for custom purposes
	/// </summary>
	Last = 1048576
}
