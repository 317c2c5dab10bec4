/*
 * Managed form of the GstMemoryUnmapFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Release the pointer previously retrieved with gst_memory_map().
/// </summary>
public delegate void MemoryUnmapFunction(Gst.Memory mem);
