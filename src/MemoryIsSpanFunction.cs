/*
 * Managed form of the GstMemoryIsSpanFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Check if @mem1 and @mem2 occupy contiguous memory and return the offset of @mem1 in the
/// parent buffer in @offset.
/// </summary>
public delegate bool MemoryIsSpanFunction(Gst.Memory mem1, Gst.Memory mem2, ref nuint offset);
