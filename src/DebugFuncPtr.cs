/*
 * Managed form of the GstDebugFuncPtr callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// we define this to avoid a compiler warning regarding a cast from a function pointer to a
/// void pointer (see https://bugzilla.gnome.org/show_bug.cgi?id=309253)
/// </summary>
public delegate void DebugFuncPtr();
