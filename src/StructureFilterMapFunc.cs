/*
 * Managed form of the GstStructureFilterMapFunc callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A function that will be called in gst_structure_filter_and_map_in_place(). The function may
/// modify @value, and the value will be removed from the structure if %FALSE is returned.
/// </summary>
public delegate bool StructureFilterMapFunc(GLib.Quark fieldId, GObject.Value value);
