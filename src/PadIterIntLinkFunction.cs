/*
 * Managed form of the GstPadIterIntLinkFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// The signature of the internal pad link iterator function.
/// </summary>
public delegate Gst.Iterator PadIterIntLinkFunction(Gst.Pad pad, Gst.Object? parent);
