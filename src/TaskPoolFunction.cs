/*
 * Managed form of the GstTaskPoolFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Task function, see gst_task_pool_push().
/// </summary>
public delegate void TaskPoolFunction();
