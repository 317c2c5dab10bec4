/*
 * Managed form of the GstPadEventFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Function signature to handle an event for the pad.
/// </summary>
public delegate bool PadEventFunction(Gst.Pad pad, Gst.Object? parent, Gst.Event @event);
