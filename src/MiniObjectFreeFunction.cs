/*
 * Managed form of the GstMiniObjectFreeFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Virtual function prototype for methods to free resources used by mini-objects.
/// </summary>
public delegate void MiniObjectFreeFunction(Gst.MiniObject obj);
