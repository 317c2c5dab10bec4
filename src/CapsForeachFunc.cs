/*
 * Managed form of the GstCapsForeachFunc callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A function that will be called in gst_caps_foreach(). The function may not modify @features
/// or @structure.
/// </summary>
[Version("1.6")]
public delegate bool CapsForeachFunc(Gst.CapsFeatures features, Gst.Structure structure);
