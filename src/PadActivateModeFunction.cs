/*
 * Managed form of the GstPadActivateModeFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// The prototype of the push and pull activate functions.
/// </summary>
public delegate bool PadActivateModeFunction(Gst.Pad pad, Gst.Object? parent, Gst.PadMode mode, bool active);
