/*
 * Managed form of the GstCapsMapFunc callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A function that will be called in gst_caps_map_in_place(). The function may modify @features
/// and @structure.
/// </summary>
public delegate bool CapsMapFunc(Gst.CapsFeatures features, Gst.Structure structure);
