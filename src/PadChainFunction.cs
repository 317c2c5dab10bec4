/*
 * Managed form of the GstPadChainFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A function that will be called on sinkpads when chaining buffers. The function typically
/// processes the data contained in the buffer and either consumes the data or passes it on to
/// the internally linked pad(s).
/// </summary>
public delegate Gst.FlowReturn PadChainFunction(Gst.Pad pad, Gst.Object? parent, Gst.Buffer buffer);
