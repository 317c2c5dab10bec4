/*
 * Managed form of the GstPadProbeCallback callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Callback used by gst_pad_add_probe(). Gets called to notify about the current blocking type.
/// </summary>
public delegate Gst.PadProbeReturn PadProbeCallback(Gst.Pad pad, Gst.PadProbeInfo info);
