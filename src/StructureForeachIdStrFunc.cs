/*
 * Managed form of the GstStructureForeachIdStrFunc callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A function that will be called in gst_structure_foreach_id_str(). The function may not
/// modify value.
/// </summary>
[Version("1.26")]
public delegate bool StructureForeachIdStrFunc(Gst.IdStr fieldname, GObject.Value value);
