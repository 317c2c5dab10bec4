/*
 * Managed form of the GstLogFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Function prototype for a logging function that can be registered with
/// gst_debug_add_log_function(). Use G_GNUC_NO_INSTRUMENT on that function.
/// </summary>
public delegate void LogFunction(Gst.DebugCategory category, Gst.DebugLevel level, string file, string function, int line, GObject.Object @object, Gst.DebugMessage message);
