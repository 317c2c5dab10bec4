/*
 * Managed form of the GstPadLinkFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Function signature to handle a new link on the pad.
/// </summary>
public delegate Gst.PadLinkReturn PadLinkFunction(Gst.Pad pad, Gst.Object? parent, Gst.Pad peer);
