/*
 * Managed form of the GstStructureMapIdStrFunc callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A function that will be called in gst_structure_map_in_place_id_str(). The function may
/// modify value.
/// </summary>
[Version("1.26")]
public delegate bool StructureMapIdStrFunc(Gst.IdStr fieldname, GObject.Value value);
