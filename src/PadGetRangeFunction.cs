/*
 * Managed form of the GstPadGetRangeFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// This function will be called on source pads when a peer element request a buffer at the
/// specified @offset and @length. If this function returns #GST_FLOW_OK, the result buffer will
/// be stored in @buffer. The contents of @buffer is invalid for any other return value.
/// </summary>
public delegate Gst.FlowReturn PadGetRangeFunction(Gst.Pad pad, Gst.Object? parent, ulong offset, uint length, Gst.Buffer buffer);
