/*
 * Managed form of the GstPadQueryFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// The signature of the query function.
/// </summary>
public delegate bool PadQueryFunction(Gst.Pad pad, Gst.Object? parent, Gst.Query query);
