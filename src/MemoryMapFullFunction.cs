/*
 * Managed form of the GstMemoryMapFullFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Get the memory of @mem that can be accessed according to the mode specified in @info's
/// flags. The function should return a pointer that contains at least @maxsize bytes.
/// </summary>
public delegate IntPtr MemoryMapFullFunction(Gst.Memory mem, Gst.MapInfo info, nuint maxsize);
