/*
 * Managed form of the GstMetaInitFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Function called when @meta is initialized in @buffer.
/// </summary>
public delegate bool MetaInitFunction(Gst.Meta meta, IntPtr @params, Gst.Buffer buffer);
