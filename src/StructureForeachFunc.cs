/*
 * Managed form of the GstStructureForeachFunc callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A function that will be called in gst_structure_foreach(). The function may not modify
/// @value.
/// </summary>
public delegate bool StructureForeachFunc(GLib.Quark fieldId, GObject.Value value);
