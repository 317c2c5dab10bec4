/*
 * Managed form of the GstTaskThreadFunc callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Custom GstTask thread callback functions that can be installed.
/// </summary>
public delegate void TaskThreadFunc(Gst.Task task, GLib.Thread thread);
