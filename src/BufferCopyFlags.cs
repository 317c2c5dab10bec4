/*
 * Managed form of GstBufferCopyFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// A set of flags that can be provided to the gst_buffer_copy_into() function to specify which
/// items should be copied.
/// </summary>
[System.Flags]
public enum BufferCopyFlags : uint
{
	/// <summary>
	/// copy nothing
	/// </summary>
	None = 0,
	/// <summary>
	/// flag indicating that buffer flags should be copied
	/// </summary>
	Flags = 1,
	/// <summary>
	/// flag indicating that buffer pts, dts, duration, offset and offset_end should be copied
	/// </summary>
	Timestamps = 2,
	/// <summary>
	/// flag indicating that buffer meta should be copied
	/// </summary>
	Meta = 4,
	/// <summary>
	/// flag indicating that buffer memory should be reffed and appended to already existing memory.
	/// Unless the memory is marked as NO_SHARE, no actual copy of the memory is made but it is
	/// simply reffed. Add @GST_BUFFER_COPY_DEEP to force a real copy.
	/// </summary>
	Memory = 8,
	/// <summary>
	/// flag indicating that buffer memory should be merged
	/// </summary>
	Merge = 16,
	/// <summary>
	/// flag indicating that memory should always be copied instead of reffed
	/// </summary>
	Deep = 32
}
