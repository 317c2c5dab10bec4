/*
 * Managed form of the GstClockCallback callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// The function prototype of the callback.
/// </summary>
public delegate bool ClockCallback(Gst.Clock clock, Gst.ClockTime time, Gst.ClockID id);
