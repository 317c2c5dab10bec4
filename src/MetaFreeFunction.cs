/*
 * Managed form of the GstMetaFreeFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Function called when @meta is freed in @buffer.
/// </summary>
public delegate void MetaFreeFunction(Gst.Meta meta, Gst.Buffer buffer);
