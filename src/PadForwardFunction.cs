/*
 * Managed form of the GstPadForwardFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A forward function is called for all internally linked pads, see gst_pad_forward().
/// </summary>
public delegate bool PadForwardFunction(Gst.Pad pad);
