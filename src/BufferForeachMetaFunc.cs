/*
 * Managed form of the GstBufferForeachMetaFunc callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A function that will be called from gst_buffer_foreach_meta(). The @meta field will point to
/// a the reference of the meta.
/// </summary>
public delegate bool BufferForeachMetaFunc(Gst.Buffer buffer, out Gst.Meta meta);
