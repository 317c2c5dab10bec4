/*
 * Managed form of the GstPadEventFullFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Function signature to handle an event for the pad.
/// </summary>
[Version("1.8")]
public delegate Gst.FlowReturn PadEventFullFunction(Gst.Pad pad, Gst.Object? parent, Gst.Event @event);
