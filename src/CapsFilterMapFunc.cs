/*
 * Managed form of the GstCapsFilterMapFunc callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A function that will be called in gst_caps_filter_and_map_in_place(). The function may
/// modify @features and @structure, and both will be removed from the caps if %FALSE is
/// returned.
/// </summary>
public delegate bool CapsFilterMapFunc(Gst.CapsFeatures features, Gst.Structure structure);
