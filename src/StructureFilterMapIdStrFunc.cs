/*
 * Managed form of the GstStructureFilterMapIdStrFunc callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A function that will be called in gst_structure_filter_and_map_in_place_id_str(). The
/// function may modify value, and the value will be removed from the structure if FALSE is
/// returned.
/// </summary>
[Version("1.26")]
public delegate bool StructureFilterMapIdStrFunc(Gst.IdStr fieldname, GObject.Value value);
