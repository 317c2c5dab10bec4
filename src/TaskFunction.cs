/*
 * Managed form of the GstTaskFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A function that will repeatedly be called in the thread created by a #GstTask.
/// </summary>
public delegate void TaskFunction();
