/*
 * Managed form of the GstMemoryShareFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Share @size bytes from @mem starting at @offset and return them wrapped in a new GstMemory
/// object. If @size is set to -1, all bytes starting at @offset are shared. This function does
/// not make a copy of the bytes in @mem.
/// </summary>
public delegate Gst.Memory MemoryShareFunction(Gst.Memory mem, IntPtr offset, IntPtr size);
