/*
 * Managed form of the GstStructureMapFunc callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A function that will be called in gst_structure_map_in_place(). The function may modify
/// @value.
/// </summary>
public delegate bool StructureMapFunc(GLib.Quark fieldId, GObject.Value value);
