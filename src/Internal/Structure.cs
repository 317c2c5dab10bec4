/*
 * Declares the raw native entry points for GStreamer structures, a named set of typed fields, so
 * wrapper code can create, query, change, compare, fixate and serialize them. Ownership is carried
 * by the handle types: an OwnedHandle result belongs to the caller and is released with that
 * handle, while an UnownedHandle result points into memory the structure keeps. Most field and
 * name operations come in three addressing forms: a UTF-8 string, a GLib quark, or an IdStr
 * handle. The valist entry points take a native va_list as a raw pointer, and the callback entry
 * points pass userData through unchanged.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_structure_*.
	/// </summary>
	public partial class Structure {

		/// <summary>
		/// This only reports whether the two structures could intersect and builds nothing;
		/// Intersect does the full work and returns the result.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_can_intersect")]
		public static extern bool CanIntersect(Gst.Internal.StructureHandle struct1, Gst.Internal.StructureHandle struct2);

		/// <summary>
		/// The copy is independent of its source and is released through the returned owned handle,
		/// so the source may be freed first.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_copy")]
		public static extern Gst.Internal.StructureOwnedHandle Copy(Gst.Internal.StructureHandle structure);

		/// <summary>
		/// The callback runs once per field and may change or remove that field. userData is handed
		/// to each call as given, so whatever it points to must stay alive until this call returns.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_filter_and_map_in_place")]
		[Version("1.6")]
		public static extern void FilterAndMapInPlace(Gst.Internal.StructureHandle structure, Gst.Internal.StructureFilterMapFunc func, IntPtr userData);

		/// <summary>
		/// This walks the fields the same way as FilterAndMapInPlace, but the callback receives
		/// each field name as an IdStr.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_filter_and_map_in_place_id_str")]
		[Version("1.26")]
		public static extern void FilterAndMapInPlaceIdStr(Gst.Internal.StructureHandle structure, Gst.Internal.StructureFilterMapIdStrFunc func, IntPtr userData);

		/// <summary>
		/// Every field that still allows several values is narrowed in place to one, so the
		/// structure behind the handle is modified.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_fixate")]
		public static extern void Fixate(Gst.Internal.StructureHandle structure);

		/// <summary>
		/// The result tells whether the named field could be fixated; a field that does not exist
		/// gives false.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_fixate_field")]
		public static extern bool FixateField(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldName);

		/// <summary>
		/// The typed fixate calls narrow the named field to the allowed value closest to target,
		/// and return false when the field is missing or of a different kind.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_fixate_field_boolean")]
		public static extern bool FixateFieldBoolean(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldName, bool target);

		[DllImport("Gst", EntryPoint = "gst_structure_fixate_field_nearest_double")]
		public static extern bool FixateFieldNearestDouble(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldName, double target);

		/// <summary>
		/// The target fraction is passed as two integers, so the values 30 and 1 aim at 30/1.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_fixate_field_nearest_fraction")]
		public static extern bool FixateFieldNearestFraction(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldName, int targetNumerator, int targetDenominator);

		/// <summary>
		/// Example: with an integer range of 1 to 8 and a target of 10, the closest allowed value,
		/// 8, is chosen.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_fixate_field_nearest_int")]
		public static extern bool FixateFieldNearestInt(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldName, int target);

		[DllImport("Gst", EntryPoint = "gst_structure_fixate_field_string")]
		public static extern bool FixateFieldString(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldName, GLib.Internal.NonNullableUtf8StringHandle target);

		/// <summary>
		/// The fields are visited read-only; as soon as the callback returns false the walk ends
		/// early and this call returns false.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_foreach")]
		public static extern bool Foreach(Gst.Internal.StructureHandle structure, Gst.Internal.StructureForeachFunc func, IntPtr userData);

		/// <summary>
		/// This is the IdStr form of Foreach and stops early in the same way.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_foreach_id_str")]
		[Version("1.26")]
		public static extern bool ForeachIdStr(Gst.Internal.StructureHandle structure, Gst.Internal.StructureForeachIdStrFunc func, IntPtr userData);

		/// <summary>
		/// This frees the native structure directly, so a handle passed here must not also be
		/// released through its own ReleaseHandle, or the memory would be freed twice.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_free")]
		public static extern void Free(Gst.Internal.StructureHandle structure);

		/// <summary>
		/// On return, end points into the input string at the first character that was not parsed.
		/// It is unowned and valid only while the input string stays alive. A parse failure yields
		/// a zero handle.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_from_string")]
		public static extern Gst.Internal.StructureOwnedHandle FromString(GLib.Internal.NonNullableUtf8StringHandle @string, out GLib.Internal.NullableUtf8StringUnownedHandle end);

		/// <summary>
		/// Each typed getter returns true only when the field exists and holds the requested type;
		/// on false the out value means nothing and must not be used.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_boolean")]
		public static extern bool GetBoolean(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, out bool value);

		/// <summary>
		/// The clock time comes back as a Gst.ClockTime value in nanoseconds.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_clock_time")]
		public static extern bool GetClockTime(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, out Gst.ClockTime value);

		/// <summary>
		/// The date-time comes out as an owned handle, so the caller holds its own reference and
		/// releases it apart from the structure.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_date_time")]
		public static extern bool GetDateTime(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, out Gst.Internal.DateTimeOwnedHandle value);

		[DllImport("Gst", EntryPoint = "gst_structure_get_double")]
		public static extern bool GetDouble(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, out double value);

		/// <summary>
		/// enumtype is the GType the field must hold; a field of a different type gives false.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_enum")]
		public static extern bool GetEnum(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, GObject.Type enumtype, out int value);

		/// <summary>
		/// The field's GType comes back as a raw number, which is 0, the invalid GType, when the
		/// field does not exist.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_field_type")]
		public static extern nuint GetFieldType(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname);

		/// <summary>
		/// This works like GetEnum, but for a flags type, and returns the bits as an unsigned
		/// value.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_flags")]
		[Version("1.22")]
		public static extern bool GetFlags(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, GObject.Type flagsType, out uint value);

		/// <summary>
		/// A flagset field yields two words: the flag bits that are set, and the mask saying which
		/// of those bits are decided.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_flagset")]
		[Version("1.6")]
		public static extern bool GetFlagset(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, out uint valueFlags, out uint valueMask);

		/// <summary>
		/// The fraction arrives as a separate numerator and denominator, so a field holding 30/1
		/// gives 30 and 1.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_fraction")]
		public static extern bool GetFraction(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, out int valueNumerator, out int valueDenominator);

		/// <summary>
		/// This is the registered GType of the structure type, which generic GObject boxed and
		/// GValue calls need in order to copy or free structures.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gst", EntryPoint = "gst_structure_get_int")]
		public static extern bool GetInt(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, out int value);

		/// <summary>
		/// The 64-bit getters stand apart because a field stored as a 32-bit int is a different
		/// GType, so this call returns false for it.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_int64")]
		[Version("1.4")]
		public static extern bool GetInt64(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, out long value);

		/// <summary>
		/// The name belongs to the structure and stays valid only while the structure is alive and
		/// has not been renamed.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_name")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetName(Gst.Internal.StructureHandle structure);

		/// <summary>
		/// The name comes back as a GLib quark number, and equal names give equal quarks.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_name_id")]
		public static extern uint GetNameId(Gst.Internal.StructureHandle structure);

		[DllImport("Gst", EntryPoint = "gst_structure_get_name_id_str")]
		[Version("1.26")]
		public static extern Gst.Internal.IdStrUnownedHandle GetNameIdStr(Gst.Internal.StructureHandle structure);

		/// <summary>
		/// The result is null when the field is missing or does not hold a string; otherwise the
		/// text belongs to the structure and the caller does not free it.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_string")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetString(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname);

		[DllImport("Gst", EntryPoint = "gst_structure_get_uint")]
		public static extern bool GetUint(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, out uint value);

		[DllImport("Gst", EntryPoint = "gst_structure_get_uint64")]
		[Version("1.4")]
		public static extern bool GetUint64(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, out ulong value);

		/// <summary>
		/// args is a native va_list passed as a raw pointer, and it continues the field list after
		/// firstFieldname.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_valist")]
		public static extern bool GetValist(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle firstFieldname, IntPtr args);

		/// <summary>
		/// The returned GValue belongs to the structure and is a borrowed view, so a later change
		/// to that field can invalidate it.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_get_value")]
		public static extern GObject.Internal.ValueUnownedHandle GetValue(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname);

		[DllImport("Gst", EntryPoint = "gst_structure_has_field")]
		public static extern bool HasField(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname);

		/// <summary>
		/// This is true only when the field exists and holds exactly the given GType.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_has_field_typed")]
		public static extern bool HasFieldTyped(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, GObject.Type type);

		/// <summary>
		/// Only the structure's name is compared; the fields are not examined.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_has_name")]
		public static extern bool HasName(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle name);

		/// <summary>
		/// The Id calls address fields by GLib quark instead of by string, so the quark must come
		/// from the same field name to match.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_id_get_valist")]
		public static extern bool IdGetValist(Gst.Internal.StructureHandle structure, GLib.Quark firstFieldId, IntPtr args);

		[DllImport("Gst", EntryPoint = "gst_structure_id_get_value")]
		public static extern GObject.Internal.ValueUnownedHandle IdGetValue(Gst.Internal.StructureHandle structure, GLib.Quark field);

		[DllImport("Gst", EntryPoint = "gst_structure_id_has_field")]
		public static extern bool IdHasField(Gst.Internal.StructureHandle structure, GLib.Quark field);

		[DllImport("Gst", EntryPoint = "gst_structure_id_has_field_typed")]
		public static extern bool IdHasFieldTyped(Gst.Internal.StructureHandle structure, GLib.Quark field, GObject.Type type);

		/// <summary>
		/// The first field quark is given separately, and the va_list carries the rest of the field
		/// list with its values.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_id_set_valist")]
		public static extern void IdSetValist(Gst.Internal.StructureHandle structure, GLib.Quark fieldname, IntPtr varargs);

		/// <summary>
		/// The set forms copy the given GValue into the structure, so the caller keeps ownership of
		/// its own value and still releases it.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_id_set_value")]
		public static extern void IdSetValue(Gst.Internal.StructureHandle structure, GLib.Quark field, GObject.Internal.ValueHandle value);

		/// <summary>
		/// The IdStr calls mirror the string and quark forms, and address fields through an IdStr
		/// handle.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_id_str_get_field_type")]
		[Version("1.26")]
		public static extern nuint IdStrGetFieldType(Gst.Internal.StructureHandle structure, Gst.Internal.IdStrHandle fieldname);

		[DllImport("Gst", EntryPoint = "gst_structure_id_str_get_valist")]
		[Version("1.26")]
		public static extern bool IdStrGetValist(Gst.Internal.StructureHandle structure, Gst.Internal.IdStrHandle firstFieldname, IntPtr args);

		[DllImport("Gst", EntryPoint = "gst_structure_id_str_get_value")]
		[Version("1.26")]
		public static extern GObject.Internal.ValueUnownedHandle IdStrGetValue(Gst.Internal.StructureHandle structure, Gst.Internal.IdStrHandle fieldname);

		[DllImport("Gst", EntryPoint = "gst_structure_id_str_has_field")]
		[Version("1.26")]
		public static extern bool IdStrHasField(Gst.Internal.StructureHandle structure, Gst.Internal.IdStrHandle fieldname);

		[DllImport("Gst", EntryPoint = "gst_structure_id_str_has_field_typed")]
		[Version("1.26")]
		public static extern bool IdStrHasFieldTyped(Gst.Internal.StructureHandle structure, Gst.Internal.IdStrHandle fieldname, GObject.Type type);

		/// <summary>
		/// index runs from 0 to NFields minus 1, and the returned IdStr belongs to the structure.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_id_str_nth_field_name")]
		[Version("1.26")]
		public static extern Gst.Internal.IdStrUnownedHandle IdStrNthFieldName(Gst.Internal.StructureHandle structure, uint index);

		/// <summary>
		/// Removing a field that is not present leaves the structure as it was.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_id_str_remove_field")]
		[Version("1.26")]
		public static extern void IdStrRemoveField(Gst.Internal.StructureHandle structure, Gst.Internal.IdStrHandle fieldname);

		[DllImport("Gst", EntryPoint = "gst_structure_id_str_remove_fields_valist")]
		[Version("1.26")]
		public static extern void IdStrRemoveFieldsValist(Gst.Internal.StructureHandle structure, Gst.Internal.IdStrHandle fieldname, IntPtr varargs);

		[DllImport("Gst", EntryPoint = "gst_structure_id_str_set_valist")]
		[Version("1.26")]
		public static extern void IdStrSetValist(Gst.Internal.StructureHandle structure, Gst.Internal.IdStrHandle fieldname, IntPtr varargs);

		[DllImport("Gst", EntryPoint = "gst_structure_id_str_set_value")]
		[Version("1.26")]
		public static extern void IdStrSetValue(Gst.Internal.StructureHandle structure, Gst.Internal.IdStrHandle fieldname, GObject.Internal.ValueHandle value);

		/// <summary>
		/// The take forms move the GValue's contents into the structure, so the caller must not
		/// unset or reuse that value afterwards.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_id_str_take_value")]
		[Version("1.26")]
		public static extern void IdStrTakeValue(Gst.Internal.StructureHandle structure, Gst.Internal.IdStrHandle fieldname, GObject.Internal.ValueHandle value);

		[DllImport("Gst", EntryPoint = "gst_structure_id_take_value")]
		public static extern void IdTakeValue(Gst.Internal.StructureHandle structure, GLib.Quark field, GObject.Internal.ValueHandle value);

		/// <summary>
		/// The result is a new owned structure holding the values common to both inputs, or a zero
		/// handle when they do not intersect.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_intersect")]
		public static extern Gst.Internal.StructureOwnedHandle Intersect(Gst.Internal.StructureHandle struct1, Gst.Internal.StructureHandle struct2);

		/// <summary>
		/// The names and all field values of the two structures are compared.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_is_equal")]
		public static extern bool IsEqual(Gst.Internal.StructureHandle structure1, Gst.Internal.StructureHandle structure2);

		/// <summary>
		/// The argument order matters: the result is true when every value allowed by subset is
		/// also allowed by superset.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_is_subset")]
		public static extern bool IsSubset(Gst.Internal.StructureHandle subset, Gst.Internal.StructureHandle superset);

		/// <summary>
		/// The result depends on the parent refcount registered through SetParentRefcount.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_is_writable")]
		[Version("1.26.2")]
		public static extern bool IsWritable(Gst.Internal.StructureHandle structure);

		/// <summary>
		/// Unlike Foreach, the callback may change each value in place; a false from the callback
		/// stops the walk and makes this call return false.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_map_in_place")]
		public static extern bool MapInPlace(Gst.Internal.StructureHandle structure, Gst.Internal.StructureMapFunc func, IntPtr userData);

		[DllImport("Gst", EntryPoint = "gst_structure_map_in_place_id_str")]
		[Version("1.26")]
		public static extern bool MapInPlaceIdStr(Gst.Internal.StructureHandle structure, Gst.Internal.StructureMapIdStrFunc func, IntPtr userData);

		/// <summary>
		/// This count sets the valid index range for NthFieldName and IdStrNthFieldName.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_n_fields")]
		public static extern int NFields(Gst.Internal.StructureHandle structure);

		/// <summary>
		/// A named structure is created with no fields, and the caller owns it through the returned
		/// handle.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_new_empty")]
		public static extern Gst.Internal.StructureOwnedHandle NewEmpty(GLib.Internal.NonNullableUtf8StringHandle name);

		/// <summary>
		/// The whole string is parsed as one structure. Unlike FromString, no end position is
		/// reported, and a parse failure gives a zero handle.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_new_from_string")]
		[Version("1.2")]
		public static extern Gst.Internal.StructureOwnedHandle NewFromString(GLib.Internal.NonNullableUtf8StringHandle @string);

		/// <summary>
		/// This works like NewEmpty, but the name is given as a quark.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_new_id_empty")]
		public static extern Gst.Internal.StructureOwnedHandle NewIdEmpty(GLib.Quark quark);

		[DllImport("Gst", EntryPoint = "gst_structure_new_id_str_empty")]
		[Version("1.26")]
		public static extern Gst.Internal.StructureOwnedHandle NewIdStrEmpty(Gst.Internal.IdStrHandle name);

		/// <summary>
		/// The valist constructors take the first field name directly and a native va_list holding
		/// the rest of the fields and values.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_new_id_str_valist")]
		[Version("1.26")]
		public static extern Gst.Internal.StructureOwnedHandle NewIdStrValist(Gst.Internal.IdStrHandle name, Gst.Internal.IdStrHandle firstfield, IntPtr varargs);

		[DllImport("Gst", EntryPoint = "gst_structure_new_static_str_empty")]
		[Version("1.26")]
		public static extern Gst.Internal.StructureOwnedHandle NewStaticStrEmpty(GLib.Internal.NonNullableUtf8StringHandle name);

		[DllImport("Gst", EntryPoint = "gst_structure_new_static_str_valist")]
		[Version("1.26")]
		public static extern Gst.Internal.StructureOwnedHandle NewStaticStrValist(GLib.Internal.NonNullableUtf8StringHandle name, GLib.Internal.NonNullableUtf8StringHandle firstfield, IntPtr varargs);

		[DllImport("Gst", EntryPoint = "gst_structure_new_valist")]
		public static extern Gst.Internal.StructureOwnedHandle NewValist(GLib.Internal.NonNullableUtf8StringHandle name, GLib.Internal.NonNullableUtf8StringHandle firstfield, IntPtr varargs);

		/// <summary>
		/// index must be below NFields, and the returned name belongs to the structure.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_nth_field_name")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle NthFieldName(Gst.Internal.StructureHandle structure, uint index);

		/// <summary>
		/// The name is kept and every field is removed, which leaves NFields at 0.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_remove_all_fields")]
		public static extern void RemoveAllFields(Gst.Internal.StructureHandle structure);

		[DllImport("Gst", EntryPoint = "gst_structure_remove_field")]
		public static extern void RemoveField(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname);

		/// <summary>
		/// The va_list continues the list of field names to remove after fieldname.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_remove_fields_valist")]
		public static extern void RemoveFieldsValist(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, IntPtr varargs);

		/// <summary>
		/// Serialize returns a non-nullable owned string, while SerializeFull can return null when
		/// a value cannot be serialized under the given flags.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_serialize")]
		[Version("1.20")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle Serialize(Gst.Internal.StructureHandle structure, Gst.SerializeFlags flags);

		[DllImport("Gst", EntryPoint = "gst_structure_serialize_full")]
		[Version("1.24")]
		public static extern GLib.Internal.NullableUtf8StringOwnedHandle SerializeFull(Gst.Internal.StructureHandle structure, Gst.SerializeFlags flags);

		/// <summary>
		/// SetArray and SetList store the same ValueArray as two different field kinds: an ordered
		/// array value, or a list of alternatives.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_set_array")]
		[Version("1.12")]
		public static extern void SetArray(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, GObject.Internal.ValueArrayHandle array);

		[DllImport("Gst", EntryPoint = "gst_structure_set_list")]
		[Version("1.12")]
		public static extern void SetList(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, GObject.Internal.ValueArrayHandle array);

		/// <summary>
		/// This renames the structure, so a name handle obtained earlier from GetName may no longer
		/// be valid afterwards.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_set_name")]
		public static extern void SetName(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle name);

		[DllImport("Gst", EntryPoint = "gst_structure_set_name_id_str")]
		[Version("1.26")]
		public static extern void SetNameIdStr(Gst.Internal.StructureHandle structure, Gst.Internal.IdStrHandle name);

		[DllImport("Gst", EntryPoint = "gst_structure_set_name_static_str")]
		[Version("1.26")]
		public static extern void SetNameStaticStr(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle name);

		/// <summary>
		/// This links the structure's writability to a parent's refcount, which is passed by
		/// reference. The result is false when the native side refuses the link.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_set_parent_refcount")]
		public static extern bool SetParentRefcount(Gst.Internal.StructureHandle structure, ref int refcount);

		[DllImport("Gst", EntryPoint = "gst_structure_set_static_str_valist")]
		[Version("1.26")]
		public static extern void SetStaticStrValist(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, IntPtr varargs);

		[DllImport("Gst", EntryPoint = "gst_structure_set_valist")]
		public static extern void SetValist(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, IntPtr varargs);

		/// <summary>
		/// SetValue copies value, so the caller still owns the value and must release it.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_set_value")]
		public static extern void SetValue(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, GObject.Internal.ValueHandle value);

		[DllImport("Gst", EntryPoint = "gst_structure_set_value_static_str")]
		[Version("1.26")]
		public static extern void SetValueStaticStr(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, GObject.Internal.ValueHandle value);

		/// <summary>
		/// TakeValue consumes the contents of value in the same way as IdTakeValue.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_take_value")]
		public static extern void TakeValue(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, GObject.Internal.ValueHandle value);

		[DllImport("Gst", EntryPoint = "gst_structure_take_value_static_str")]
		[Version("1.26")]
		public static extern void TakeValueStaticStr(Gst.Internal.StructureHandle structure, GLib.Internal.NonNullableUtf8StringHandle fieldname, GObject.Internal.ValueHandle value);

		/// <summary>
		/// The result is a new string owned by the caller through the returned handle, and
		/// NewFromString can parse this text back into a structure.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_structure_to_string")]
		public static extern GLib.Internal.NonNullableUtf8StringOwnedHandle ToString(Gst.Internal.StructureHandle structure);

	}
}
