/*
 * Managed form of the GstTypeFindFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A function that will be called by typefinding.
/// </summary>
public delegate void TypeFindFunction(Gst.TypeFind find);
