/*
 * Managed form of the GstMiniObjectNotify callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A #GstMiniObjectNotify function can be added to a mini object as a callback that gets
/// triggered when gst_mini_object_unref() drops the last ref and @obj is about to be freed.
/// </summary>
public delegate void MiniObjectNotify(Gst.MiniObject obj);
