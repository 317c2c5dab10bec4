/*
 * Managed form of the GstMetaClearFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Clears the content of the metadata. This will be called by object pools when a pooled object
/// is returned.
/// </summary>
[Version("1.24")]
public delegate void MetaClearFunction(Gst.Buffer buffer, Gst.Meta meta);
