/*
 * Managed form of the GstPadStickyEventsForeachFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Callback used by gst_pad_sticky_events_foreach().
/// </summary>
public delegate bool PadStickyEventsForeachFunction(Gst.Pad pad, Gst.Event? @event);
