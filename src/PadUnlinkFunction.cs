/*
 * Managed form of the GstPadUnlinkFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Function signature to handle a unlinking the pad prom its peer.
/// </summary>
public delegate void PadUnlinkFunction(Gst.Pad pad, Gst.Object? parent);
