/*
 * Managed form of the GstCustomMetaTransformFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Function called for each @meta in @buffer as a result of performing a transformation that
/// yields @transbuf. Additional @type specific transform data is passed to the function as
/// @data.
/// </summary>
[Version("1.20")]
public delegate bool CustomMetaTransformFunction(Gst.Buffer transbuf, Gst.CustomMeta meta, Gst.Buffer buffer, GLib.Quark type, IntPtr data);
