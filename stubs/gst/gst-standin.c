/*
 * Native stand-in for GStreamer 1.24/1.26 entry points over GStreamer 1.22.
 *
 * Debian 12 ships GStreamer 1.22; the bindings target 1.26. This library provides the 1.24 and
 * 1.26 entry points that the bindings import and that 1.22 lacks, each written over the 1.22 API
 * following GStreamer's documentation of the function. It is linked against the real
 * libgstreamer-1.0.so.0, so that one dlopen handle of this library finds both its own symbols and
 * GStreamer's (dlsym searches a handle's dependencies too).
 *
 * The 1.24/1.26 headers are not installed: the types and prototypes needed are declared here.
 */

#include <string.h>
#include <gst/gst.h>
#include <gst/base/gstqueuearray.h>
#include <gobject/gvaluecollector.h>

#define STANDIN_API __attribute__ ((visibility ("default")))

/* ------------------------------------------------------------------------------------------ */
/* GstIdStr (1.26)                                                                             */
/* ------------------------------------------------------------------------------------------ */

/* A 16-byte string holder. All-zero bytes are the empty string, so a zero-filled struct is a
 * valid initialized value. A heap string is owned (freed on clear); a static string is only
 * referenced. */
typedef struct _GstIdStr
{
  gchar *str;                   /* NULL means "" */
  guint32 len;
  guint32 is_static;
} GstIdStr;

G_STATIC_ASSERT (sizeof (GstIdStr) == 16);

STANDIN_API void gst_id_str_init (GstIdStr * s);
STANDIN_API void gst_id_str_clear (GstIdStr * s);
STANDIN_API GstIdStr *gst_id_str_new (void);
STANDIN_API void gst_id_str_free (GstIdStr * s);
STANDIN_API GstIdStr *gst_id_str_copy (const GstIdStr * s);
STANDIN_API void gst_id_str_copy_into (GstIdStr * d, const GstIdStr * s);
STANDIN_API void gst_id_str_move (GstIdStr * d, GstIdStr * s);
STANDIN_API void gst_id_str_set (GstIdStr * s, const gchar * value);
STANDIN_API void gst_id_str_set_with_len (GstIdStr * s, const gchar * value, gsize len);
STANDIN_API void gst_id_str_set_static_str (GstIdStr * s, const gchar * value);
STANDIN_API void gst_id_str_set_static_str_with_len (GstIdStr * s, const gchar * value,
    gsize len);
STANDIN_API const gchar *gst_id_str_as_str (const GstIdStr * s);
STANDIN_API gsize gst_id_str_get_len (const GstIdStr * s);
STANDIN_API gboolean gst_id_str_is_equal (const GstIdStr * s1, const GstIdStr * s2);
STANDIN_API gboolean gst_id_str_is_equal_to_str (const GstIdStr * s1, const gchar * s2);
STANDIN_API gboolean gst_id_str_is_equal_to_str_with_len (const GstIdStr * s1,
    const gchar * s2, gsize len);
STANDIN_API GType gst_id_str_get_type (void);

void
gst_id_str_init (GstIdStr * s)
{
  g_return_if_fail (s != NULL);
  memset (s, 0, sizeof (GstIdStr));
}

void
gst_id_str_clear (GstIdStr * s)
{
  g_return_if_fail (s != NULL);
  if (s->str != NULL && !s->is_static)
    g_free (s->str);
  memset (s, 0, sizeof (GstIdStr));
}

GstIdStr *
gst_id_str_new (void)
{
  return g_new0 (GstIdStr, 1);
}

void
gst_id_str_free (GstIdStr * s)
{
  if (s == NULL)
    return;
  gst_id_str_clear (s);
  g_free (s);
}

void
gst_id_str_copy_into (GstIdStr * d, const GstIdStr * s)
{
  g_return_if_fail (d != NULL);
  g_return_if_fail (s != NULL);
  if (d == s)
    return;
  if (s->str == NULL || s->is_static) {
    GstIdStr tmp = *s;
    gst_id_str_clear (d);
    *d = tmp;
  } else {
    gchar *copy = g_strndup (s->str, s->len);
    guint32 len = s->len;
    gst_id_str_clear (d);
    d->str = copy;
    d->len = len;
  }
}

GstIdStr *
gst_id_str_copy (const GstIdStr * s)
{
  GstIdStr *d;

  g_return_val_if_fail (s != NULL, NULL);
  d = gst_id_str_new ();
  gst_id_str_copy_into (d, s);
  return d;
}

void
gst_id_str_move (GstIdStr * d, GstIdStr * s)
{
  g_return_if_fail (d != NULL);
  g_return_if_fail (s != NULL);
  if (d == s)
    return;
  gst_id_str_clear (d);
  *d = *s;
  memset (s, 0, sizeof (GstIdStr));
}

void
gst_id_str_set_with_len (GstIdStr * s, const gchar * value, gsize len)
{
  gchar *copy;

  g_return_if_fail (s != NULL);
  g_return_if_fail (value != NULL || len == 0);
  g_return_if_fail (len <= G_MAXUINT32);
  copy = len > 0 ? g_strndup (value, len) : NULL;
  gst_id_str_clear (s);
  s->str = copy;
  s->len = copy != NULL ? (guint32) len : 0;
}

void
gst_id_str_set (GstIdStr * s, const gchar * value)
{
  g_return_if_fail (value != NULL);
  gst_id_str_set_with_len (s, value, strlen (value));
}

void
gst_id_str_set_static_str_with_len (GstIdStr * s, const gchar * value, gsize len)
{
  g_return_if_fail (s != NULL);
  g_return_if_fail (value != NULL);
  g_return_if_fail (len <= G_MAXUINT32);
  g_return_if_fail (value[len] == '\0');
  gst_id_str_clear (s);
  s->str = (gchar *) value;
  s->len = (guint32) len;
  s->is_static = TRUE;
}

void
gst_id_str_set_static_str (GstIdStr * s, const gchar * value)
{
  g_return_if_fail (value != NULL);
  gst_id_str_set_static_str_with_len (s, value, strlen (value));
}

const gchar *
gst_id_str_as_str (const GstIdStr * s)
{
  g_return_val_if_fail (s != NULL, NULL);
  return s->str != NULL ? s->str : "";
}

gsize
gst_id_str_get_len (const GstIdStr * s)
{
  g_return_val_if_fail (s != NULL, 0);
  return s->str != NULL ? s->len : 0;
}

gboolean
gst_id_str_is_equal_to_str_with_len (const GstIdStr * s1, const gchar * s2, gsize len)
{
  g_return_val_if_fail (s1 != NULL, FALSE);
  g_return_val_if_fail (s2 != NULL || len == 0, FALSE);
  if (gst_id_str_get_len (s1) != len)
    return FALSE;
  return len == 0 || memcmp (gst_id_str_as_str (s1), s2, len) == 0;
}

gboolean
gst_id_str_is_equal_to_str (const GstIdStr * s1, const gchar * s2)
{
  g_return_val_if_fail (s2 != NULL, FALSE);
  return gst_id_str_is_equal_to_str_with_len (s1, s2, strlen (s2));
}

gboolean
gst_id_str_is_equal (const GstIdStr * s1, const GstIdStr * s2)
{
  g_return_val_if_fail (s1 != NULL, FALSE);
  g_return_val_if_fail (s2 != NULL, FALSE);
  return gst_id_str_is_equal_to_str_with_len (s1, gst_id_str_as_str (s2),
      gst_id_str_get_len (s2));
}

G_DEFINE_BOXED_TYPE (GstIdStr, gst_id_str, gst_id_str_copy, gst_id_str_free);

/* A GQuark's string lives for the whole process, so each quark maps to one static-string IdStr
 * that also lives for the whole process: the "owned by the structure" IdStr results. */
static GMutex quark_id_str_lock;
static GHashTable *quark_id_strs;

static const GstIdStr *
quark_to_id_str (GQuark quark)
{
  GstIdStr *s;

  if (quark == 0)
    return NULL;

  g_mutex_lock (&quark_id_str_lock);
  if (quark_id_strs == NULL)
    quark_id_strs = g_hash_table_new (NULL, NULL);
  s = g_hash_table_lookup (quark_id_strs, GUINT_TO_POINTER (quark));
  if (s == NULL) {
    s = gst_id_str_new ();
    gst_id_str_set_static_str (s, g_quark_to_string (quark));
    g_hash_table_insert (quark_id_strs, GUINT_TO_POINTER (quark), s);
  }
  g_mutex_unlock (&quark_id_str_lock);

  return s;
}

static GQuark
id_str_to_quark (const GstIdStr * s)
{
  return g_quark_from_string (gst_id_str_as_str (s));
}

/* ------------------------------------------------------------------------------------------ */
/* GstStructure: IdStr and static-string forms (1.26), is_writable, serialize_full (1.24)      */
/* ------------------------------------------------------------------------------------------ */

typedef gboolean (*GstStructureForeachIdStrFunc) (const GstIdStr * fieldname,
    const GValue * value, gpointer user_data);
typedef gboolean (*GstStructureMapIdStrFunc) (const GstIdStr * fieldname, GValue * value,
    gpointer user_data);
typedef gboolean (*GstStructureFilterMapIdStrFunc) (const GstIdStr * fieldname,
    GValue * value, gpointer user_data);

#define GST_SERIALIZE_FLAG_STRICT (1 << 1)

STANDIN_API GstStructure *gst_structure_new_id_str_empty (const GstIdStr * name);
STANDIN_API GstStructure *gst_structure_new_id_str_valist (const GstIdStr * name,
    const GstIdStr * firstfield, va_list varargs);
STANDIN_API GstStructure *gst_structure_new_static_str_empty (const gchar * name);
STANDIN_API GstStructure *gst_structure_new_static_str_valist (const gchar * name,
    const gchar * firstfield, va_list varargs);
STANDIN_API const GstIdStr *gst_structure_get_name_id_str (const GstStructure * structure);
STANDIN_API void gst_structure_set_name_id_str (GstStructure * structure,
    const GstIdStr * name);
STANDIN_API void gst_structure_set_name_static_str (GstStructure * structure,
    const gchar * name);
STANDIN_API const GstIdStr *gst_structure_id_str_nth_field_name (const GstStructure *
    structure, guint index);
STANDIN_API GType gst_structure_id_str_get_field_type (const GstStructure * structure,
    const GstIdStr * fieldname);
STANDIN_API const GValue *gst_structure_id_str_get_value (const GstStructure * structure,
    const GstIdStr * fieldname);
STANDIN_API gboolean gst_structure_id_str_get_valist (const GstStructure * structure,
    const GstIdStr * first_fieldname, va_list args);
STANDIN_API gboolean gst_structure_id_str_has_field (const GstStructure * structure,
    const GstIdStr * fieldname);
STANDIN_API gboolean gst_structure_id_str_has_field_typed (const GstStructure * structure,
    const GstIdStr * fieldname, GType type);
STANDIN_API void gst_structure_id_str_remove_field (GstStructure * structure,
    const GstIdStr * fieldname);
STANDIN_API void gst_structure_id_str_remove_fields_valist (GstStructure * structure,
    const GstIdStr * fieldname, va_list varargs);
STANDIN_API void gst_structure_id_str_set_valist (GstStructure * structure,
    const GstIdStr * fieldname, va_list varargs);
STANDIN_API void gst_structure_id_str_set_value (GstStructure * structure,
    const GstIdStr * fieldname, const GValue * value);
STANDIN_API void gst_structure_id_str_take_value (GstStructure * structure,
    const GstIdStr * fieldname, GValue * value);
STANDIN_API void gst_structure_set_static_str_valist (GstStructure * structure,
    const gchar * fieldname, va_list varargs);
STANDIN_API void gst_structure_set_value_static_str (GstStructure * structure,
    const gchar * fieldname, const GValue * value);
STANDIN_API void gst_structure_take_value_static_str (GstStructure * structure,
    const gchar * fieldname, GValue * value);
STANDIN_API gboolean gst_structure_foreach_id_str (const GstStructure * structure,
    GstStructureForeachIdStrFunc func, gpointer user_data);
STANDIN_API gboolean gst_structure_map_in_place_id_str (GstStructure * structure,
    GstStructureMapIdStrFunc func, gpointer user_data);
STANDIN_API void gst_structure_filter_and_map_in_place_id_str (GstStructure * structure,
    GstStructureFilterMapIdStrFunc func, gpointer user_data);
STANDIN_API gboolean gst_structure_is_writable (const GstStructure * structure);
STANDIN_API gchar *gst_structure_serialize_full (const GstStructure * structure,
    GstSerializeFlags flags);

GstStructure *
gst_structure_new_id_str_empty (const GstIdStr * name)
{
  g_return_val_if_fail (name != NULL, NULL);
  return gst_structure_new_empty (gst_id_str_as_str (name));
}

GstStructure *
gst_structure_new_id_str_valist (const GstIdStr * name, const GstIdStr * firstfield,
    va_list varargs)
{
  GstStructure *structure;

  g_return_val_if_fail (name != NULL, NULL);
  structure = gst_structure_new_empty (gst_id_str_as_str (name));
  if (structure != NULL && firstfield != NULL)
    gst_structure_id_str_set_valist (structure, firstfield, varargs);
  return structure;
}

GstStructure *
gst_structure_new_static_str_empty (const gchar * name)
{
  return gst_structure_new_empty (name);
}

GstStructure *
gst_structure_new_static_str_valist (const gchar * name, const gchar * firstfield,
    va_list varargs)
{
  return gst_structure_new_valist (name, firstfield, varargs);
}

const GstIdStr *
gst_structure_get_name_id_str (const GstStructure * structure)
{
  g_return_val_if_fail (structure != NULL, NULL);
  return quark_to_id_str (gst_structure_get_name_id (structure));
}

void
gst_structure_set_name_id_str (GstStructure * structure, const GstIdStr * name)
{
  g_return_if_fail (name != NULL);
  gst_structure_set_name (structure, gst_id_str_as_str (name));
}

void
gst_structure_set_name_static_str (GstStructure * structure, const gchar * name)
{
  gst_structure_set_name (structure, name);
}

const GstIdStr *
gst_structure_id_str_nth_field_name (const GstStructure * structure, guint index)
{
  const gchar *name;

  g_return_val_if_fail (structure != NULL, NULL);
  g_return_val_if_fail (index < (guint) gst_structure_n_fields (structure), NULL);
  name = gst_structure_nth_field_name (structure, index);
  return quark_to_id_str (g_quark_from_string (name));
}

GType
gst_structure_id_str_get_field_type (const GstStructure * structure,
    const GstIdStr * fieldname)
{
  g_return_val_if_fail (fieldname != NULL, G_TYPE_INVALID);
  return gst_structure_get_field_type (structure, gst_id_str_as_str (fieldname));
}

const GValue *
gst_structure_id_str_get_value (const GstStructure * structure, const GstIdStr * fieldname)
{
  g_return_val_if_fail (fieldname != NULL, NULL);
  return gst_structure_get_value (structure, gst_id_str_as_str (fieldname));
}

gboolean
gst_structure_id_str_get_valist (const GstStructure * structure,
    const GstIdStr * first_fieldname, va_list args)
{
  const GstIdStr *fieldname;

  g_return_val_if_fail (structure != NULL, FALSE);
  g_return_val_if_fail (first_fieldname != NULL, FALSE);

  fieldname = first_fieldname;
  while (fieldname != NULL) {
    const GValue *value;
    GType expected_type;
    gchar *err = NULL;

    expected_type = va_arg (args, GType);
    value = gst_structure_id_str_get_value (structure, fieldname);
    if (value == NULL || G_VALUE_TYPE (value) != expected_type)
      return FALSE;

    G_VALUE_LCOPY (value, args, 0, &err);
    if (err != NULL) {
      g_critical ("%s", err);
      g_free (err);
      return FALSE;
    }

    fieldname = va_arg (args, const GstIdStr *);
  }

  return TRUE;
}

gboolean
gst_structure_id_str_has_field (const GstStructure * structure, const GstIdStr * fieldname)
{
  g_return_val_if_fail (fieldname != NULL, FALSE);
  return gst_structure_has_field (structure, gst_id_str_as_str (fieldname));
}

gboolean
gst_structure_id_str_has_field_typed (const GstStructure * structure,
    const GstIdStr * fieldname, GType type)
{
  g_return_val_if_fail (fieldname != NULL, FALSE);
  return gst_structure_has_field_typed (structure, gst_id_str_as_str (fieldname), type);
}

void
gst_structure_id_str_remove_field (GstStructure * structure, const GstIdStr * fieldname)
{
  g_return_if_fail (fieldname != NULL);
  gst_structure_remove_field (structure, gst_id_str_as_str (fieldname));
}

void
gst_structure_id_str_remove_fields_valist (GstStructure * structure,
    const GstIdStr * fieldname, va_list varargs)
{
  g_return_if_fail (structure != NULL);
  g_return_if_fail (fieldname != NULL);

  while (fieldname != NULL) {
    gst_structure_remove_field (structure, gst_id_str_as_str (fieldname));
    fieldname = va_arg (varargs, const GstIdStr *);
  }
}

void
gst_structure_id_str_set_valist (GstStructure * structure, const GstIdStr * fieldname,
    va_list varargs)
{
  g_return_if_fail (structure != NULL);
  g_return_if_fail (gst_structure_is_writable (structure));

  while (fieldname != NULL) {
    GValue value = G_VALUE_INIT;
    GType type;
    gchar *err = NULL;

    type = va_arg (varargs, GType);
    G_VALUE_COLLECT_INIT (&value, type, varargs, 0, &err);
    if (G_UNLIKELY (err != NULL)) {
      g_critical ("%s", err);
      g_free (err);
      return;
    }
    gst_structure_id_take_value (structure, id_str_to_quark (fieldname), &value);

    fieldname = va_arg (varargs, const GstIdStr *);
  }
}

void
gst_structure_id_str_set_value (GstStructure * structure, const GstIdStr * fieldname,
    const GValue * value)
{
  g_return_if_fail (fieldname != NULL);
  gst_structure_id_set_value (structure, id_str_to_quark (fieldname), value);
}

void
gst_structure_id_str_take_value (GstStructure * structure, const GstIdStr * fieldname,
    GValue * value)
{
  g_return_if_fail (fieldname != NULL);
  gst_structure_id_take_value (structure, id_str_to_quark (fieldname), value);
}

void
gst_structure_set_static_str_valist (GstStructure * structure, const gchar * fieldname,
    va_list varargs)
{
  gst_structure_set_valist (structure, fieldname, varargs);
}

void
gst_structure_set_value_static_str (GstStructure * structure, const gchar * fieldname,
    const GValue * value)
{
  gst_structure_set_value (structure, fieldname, value);
}

void
gst_structure_take_value_static_str (GstStructure * structure, const gchar * fieldname,
    GValue * value)
{
  gst_structure_take_value (structure, fieldname, value);
}

typedef struct
{
  gpointer func;
  gpointer user_data;
} IdStrFuncData;

static gboolean
foreach_id_str_trampoline (GQuark field_id, const GValue * value, gpointer user_data)
{
  IdStrFuncData *data = user_data;
  return ((GstStructureForeachIdStrFunc) data->func) (quark_to_id_str (field_id), value,
      data->user_data);
}

static gboolean
map_id_str_trampoline (GQuark field_id, GValue * value, gpointer user_data)
{
  IdStrFuncData *data = user_data;
  return ((GstStructureMapIdStrFunc) data->func) (quark_to_id_str (field_id), value,
      data->user_data);
}

static gboolean
filter_map_id_str_trampoline (GQuark field_id, GValue * value, gpointer user_data)
{
  IdStrFuncData *data = user_data;
  return ((GstStructureFilterMapIdStrFunc) data->func) (quark_to_id_str (field_id), value,
      data->user_data);
}

gboolean
gst_structure_foreach_id_str (const GstStructure * structure,
    GstStructureForeachIdStrFunc func, gpointer user_data)
{
  IdStrFuncData data = { (gpointer) func, user_data };

  g_return_val_if_fail (func != NULL, FALSE);
  return gst_structure_foreach (structure, foreach_id_str_trampoline, &data);
}

gboolean
gst_structure_map_in_place_id_str (GstStructure * structure, GstStructureMapIdStrFunc func,
    gpointer user_data)
{
  IdStrFuncData data = { (gpointer) func, user_data };

  g_return_val_if_fail (func != NULL, FALSE);
  return gst_structure_map_in_place (structure, map_id_str_trampoline, &data);
}

void
gst_structure_filter_and_map_in_place_id_str (GstStructure * structure,
    GstStructureFilterMapIdStrFunc func, gpointer user_data)
{
  IdStrFuncData data = { (gpointer) func, user_data };

  g_return_if_fail (func != NULL);
  gst_structure_filter_and_map_in_place (structure, filter_map_id_str_trampoline, &data);
}

/* A structure owned by a parent (caps, event, message, query, ...) holds a pointer to the
 * parent's refcount right after its public part; it is writable when it has no parent or
 * its parent is held only once. */
gboolean
gst_structure_is_writable (const GstStructure * structure)
{
  gint *parent_refcount;

  g_return_val_if_fail (structure != NULL, FALSE);
  parent_refcount = *(gint **) ((const guint8 *) structure + sizeof (GstStructure));
  return parent_refcount == NULL || g_atomic_int_get (parent_refcount) == 1;
}

static gboolean value_is_serializable (const GValue * value);

static gboolean
structure_field_is_serializable (GQuark field_id, const GValue * value, gpointer user_data)
{
  return value_is_serializable (value);
}

static gboolean
structure_is_serializable (const GstStructure * structure)
{
  return gst_structure_foreach (structure, structure_field_is_serializable, NULL);
}

/* TRUE when a value and everything nested in it serializes without a placeholder */
static gboolean
value_is_serializable (const GValue * value)
{
  GType type = G_VALUE_TYPE (value);

  if (type == GST_TYPE_STRUCTURE) {
    const GstStructure *s = gst_value_get_structure (value);
    return s == NULL || structure_is_serializable (s);
  }
  if (type == GST_TYPE_CAPS) {
    const GstCaps *caps = gst_value_get_caps (value);
    guint i;

    if (caps == NULL)
      return TRUE;
    for (i = 0; i < gst_caps_get_size (caps); i++)
      if (!structure_is_serializable (gst_caps_get_structure (caps, i)))
        return FALSE;
    return TRUE;
  }
  if (type == GST_TYPE_ARRAY || type == GST_TYPE_LIST) {
    guint i, n;

    n = type == GST_TYPE_ARRAY ? gst_value_array_get_size (value) :
        gst_value_list_get_size (value);
    for (i = 0; i < n; i++) {
      const GValue *v = type == GST_TYPE_ARRAY ? gst_value_array_get_value (value, i) :
          gst_value_list_get_value (value, i);
      if (!value_is_serializable (v))
        return FALSE;
    }
    return TRUE;
  }
  {
    gchar *str = gst_value_serialize (value);
    gboolean ok = str != NULL;
    g_free (str);
    return ok;
  }
}

gchar *
gst_structure_serialize_full (const GstStructure * structure, GstSerializeFlags flags)
{
  g_return_val_if_fail (structure != NULL, NULL);

  if ((flags & GST_SERIALIZE_FLAG_STRICT) && !structure_is_serializable (structure))
    return NULL;

  return gst_structure_serialize (structure, flags & ~GST_SERIALIZE_FLAG_STRICT);
}

/* ------------------------------------------------------------------------------------------ */
/* GstUri (1.24)                                                                               */
/* ------------------------------------------------------------------------------------------ */

STANDIN_API gchar *gst_uri_get_query_string_ordered (const GstUri * uri, const GList * keys);
STANDIN_API gchar *gst_uri_to_string_with_keys (const GstUri * uri, const GList * keys);

/* The query parameters of uri named in keys, in that order, percent-encoded the way
 * gst_uri_get_query_string() encodes them. */
gchar *
gst_uri_get_query_string_ordered (const GstUri * uri, const GList * keys)
{
  GString *str;
  const GList *l;
  gboolean first = TRUE;
  GHashTable *table;

  if (uri == NULL)
    return NULL;
  table = gst_uri_get_query_table (uri);
  if (table == NULL)
    return NULL;
  g_hash_table_unref (table);

  str = g_string_new (NULL);
  for (l = keys; l != NULL; l = l->next) {
    const gchar *key = l->data;
    GstUri *one;
    gchar *encoded;

    if (key == NULL || !gst_uri_query_has_key (uri, key))
      continue;

    /* encode the single pair exactly as GStreamer's own query string does */
    one = gst_uri_new (NULL, NULL, NULL, GST_URI_NO_PORT, NULL, NULL, NULL);
    gst_uri_set_query_value (one, key, gst_uri_get_query_value (uri, key));
    encoded = gst_uri_get_query_string (one);
    gst_uri_unref (one);

    if (encoded != NULL) {
      if (!first)
        g_string_append_c (str, '&');
      g_string_append (str, encoded);
      first = FALSE;
      g_free (encoded);
    }
  }

  return g_string_free (str, FALSE);
}

gchar *
gst_uri_to_string_with_keys (const GstUri * uri, const GList * keys)
{
  GstUri *copy;
  gchar *base, *query, *fragment_start, *result;
  gboolean has_fragment;

  g_return_val_if_fail (GST_IS_URI (uri), NULL);

  query = gst_uri_get_query_string_ordered (uri, keys);

  copy = gst_uri_copy (uri);
  gst_uri_set_query_table (copy, NULL);
  has_fragment = gst_uri_get_fragment (copy) != NULL;
  base = gst_uri_to_string (copy);
  gst_uri_unref (copy);

  if (query == NULL)
    return base;

  /* the escaped fragment holds no '#', so the last one starts it */
  fragment_start = has_fragment ? strrchr (base, '#') : NULL;
  if (fragment_start != NULL) {
    *fragment_start = '\0';
    result = g_strdup_printf ("%s?%s#%s", base, query, fragment_start + 1);
  } else {
    result = g_strdup_printf ("%s?%s", base, query);
  }

  g_free (base);
  g_free (query);
  return result;
}

/* ------------------------------------------------------------------------------------------ */
/* GstMeta (1.24/1.26)                                                                         */
/* ------------------------------------------------------------------------------------------ */

/* GstByteArrayInterface (1.24) */
typedef struct _GstByteArrayInterface GstByteArrayInterface;
struct _GstByteArrayInterface
{
  guint8 *data;
  gsize len;
  gboolean (*resize) (GstByteArrayInterface * self, gsize length);
  gpointer _gst_reserved[GST_PADDING];
};

typedef gboolean (*GstMetaSerializeFunction) (const GstMeta * meta,
    GstByteArrayInterface * data, guint8 * version);
typedef GstMeta *(*GstMetaDeserializeFunction) (const GstMetaInfo * info, GstBuffer * buffer,
    const guint8 * data, gsize size, guint8 version);
typedef void (*GstMetaClearFunction) (GstBuffer * buffer, GstMeta * meta);
typedef gboolean (*GstAllocationMetaParamsAggregator) (GstStructure ** aggregated_params,
    const GstStructure * params0, const GstStructure * params1);

/* GstMetaInfo as laid out from 1.24 on */
typedef struct
{
  GType api;
  GType type;
  gsize size;
  GstMetaInitFunction init_func;
  GstMetaFreeFunction free_func;
  GstMetaTransformFunction transform_func;
  GstMetaSerializeFunction serialize_func;
  GstMetaDeserializeFunction deserialize_func;
  GstMetaClearFunction clear_func;
} StandinMetaInfo;

STANDIN_API GstMetaInfo *gst_meta_info_new (GType api, const gchar * impl, gsize size);
STANDIN_API const GstMetaInfo *gst_meta_register_custom_simple (const gchar * name);
STANDIN_API gboolean gst_meta_serialize (const GstMeta * meta, GstByteArrayInterface * data);
STANDIN_API gboolean gst_meta_serialize_simple (const GstMeta * meta, GByteArray * data);
STANDIN_API GstMeta *gst_meta_deserialize (GstBuffer * buffer, const guint8 * data,
    gsize size, guint32 * consumed);
STANDIN_API void gst_meta_api_type_set_params_aggregator (GType api,
    GstAllocationMetaParamsAggregator aggregator);
STANDIN_API gboolean gst_meta_api_type_aggregate_params (GType api,
    GstStructure ** aggregated_params, const GstStructure * params0,
    const GstStructure * params1);

/* Creates a new info to be filled in before registration; the implementation GType is
 * registered here under impl. */
GstMetaInfo *
gst_meta_info_new (GType api, const gchar * impl, gsize size)
{
  StandinMetaInfo *info;
  GType type;

  g_return_val_if_fail (api != 0, NULL);
  g_return_val_if_fail (impl != NULL, NULL);
  g_return_val_if_fail (size != 0, NULL);

  type = g_pointer_type_register_static (impl);
  if (type == G_TYPE_INVALID)
    return NULL;

  /* 1.22 reads its own private fields (the custom flag at byte 72) behind its 48-byte
   * GstMetaInfo; they are zeroed here, so the info is not custom. */
  info = g_malloc0 (sizeof (StandinMetaInfo) + 4 * sizeof (gpointer));
  info->api = api;
  info->type = type;
  info->size = size;
  return (GstMetaInfo *) info;
}

const GstMetaInfo *
gst_meta_register_custom_simple (const gchar * name)
{
  const gchar *tags[] = { NULL };

  return gst_meta_register_custom (name, tags, NULL, NULL, NULL);
}

/* Serialized meta:
 *   guint32  total size in bytes, little-endian, this header included
 *   gchar[]  name of the meta implementation, NUL-terminated
 *   guint8   payload version
 *   guint8[] payload
 * Serialization is implemented for custom metas (payload: the structure serialized, NUL-
 * terminated) and reference timestamp metas (payload: timestamp and duration as little-endian
 * guint64, then the reference caps serialized, NUL-terminated). */

static gboolean
byte_array_append (GstByteArrayInterface * data, const void *bytes, gsize len)
{
  gsize offset = data->len;

  if (data->resize == NULL || !data->resize (data, offset + len))
    return FALSE;
  memcpy (data->data + offset, bytes, len);
  return TRUE;
}

static gboolean
custom_meta_serialize (const GstMeta * meta, GstByteArrayInterface * data, guint8 * version)
{
  GstStructure *s = gst_custom_meta_get_structure ((GstCustomMeta *) meta);
  gchar *str = gst_structure_serialize (s, GST_SERIALIZE_FLAG_NONE);
  gboolean ok;

  if (str == NULL)
    return FALSE;
  *version = 0;
  ok = byte_array_append (data, str, strlen (str) + 1);
  g_free (str);
  return ok;
}

static GstMeta *
custom_meta_deserialize (const GstMetaInfo * info, GstBuffer * buffer, const guint8 * data,
    gsize size, guint8 version)
{
  GstStructure *parsed, *s;
  GstCustomMeta *meta;
  guint i, n;

  if (version != 0 || size == 0 || memchr (data, '\0', size) == NULL)
    return NULL;
  parsed = gst_structure_from_string ((const gchar *) data, NULL);
  if (parsed == NULL)
    return NULL;

  meta = gst_buffer_add_custom_meta (buffer, g_type_name (info->type));
  if (meta == NULL) {
    gst_structure_free (parsed);
    return NULL;
  }
  s = gst_custom_meta_get_structure (meta);
  n = gst_structure_n_fields (parsed);
  for (i = 0; i < n; i++) {
    const gchar *field = gst_structure_nth_field_name (parsed, i);
    gst_structure_set_value (s, field, gst_structure_get_value (parsed, field));
  }
  gst_structure_free (parsed);
  return (GstMeta *) meta;
}

static gboolean
reference_timestamp_meta_serialize (const GstMeta * meta, GstByteArrayInterface * data,
    guint8 * version)
{
  const GstReferenceTimestampMeta *rmeta = (const GstReferenceTimestampMeta *) meta;
  guint64 times[2];
  gchar *caps_str;
  gboolean ok;

  caps_str = rmeta->reference != NULL ? gst_caps_serialize (rmeta->reference,
      GST_SERIALIZE_FLAG_NONE) : g_strdup ("");
  if (caps_str == NULL)
    return FALSE;

  times[0] = GUINT64_TO_LE (rmeta->timestamp);
  times[1] = GUINT64_TO_LE (rmeta->duration);
  *version = 0;
  ok = byte_array_append (data, times, sizeof (times))
      && byte_array_append (data, caps_str, strlen (caps_str) + 1);
  g_free (caps_str);
  return ok;
}

static GstMeta *
reference_timestamp_meta_deserialize (const GstMetaInfo * info, GstBuffer * buffer,
    const guint8 * data, gsize size, guint8 version)
{
  guint64 times[2];
  const gchar *caps_str;
  GstCaps *caps = NULL;
  GstMeta *meta;

  if (version != 0 || size < sizeof (times) + 1)
    return NULL;
  memcpy (times, data, sizeof (times));
  caps_str = (const gchar *) data + sizeof (times);
  if (memchr (caps_str, '\0', size - sizeof (times)) == NULL)
    return NULL;
  if (caps_str[0] != '\0') {
    caps = gst_caps_from_string (caps_str);
    if (caps == NULL)
      return NULL;
  }

  meta = (GstMeta *) gst_buffer_add_reference_timestamp_meta (buffer, caps,
      GUINT64_FROM_LE (times[0]), GUINT64_FROM_LE (times[1]));
  if (caps != NULL)
    gst_caps_unref (caps);
  return meta;
}

static void
meta_serialization_funcs (const GstMetaInfo * info, GstMetaSerializeFunction * ser,
    GstMetaDeserializeFunction * deser)
{
  *ser = NULL;
  *deser = NULL;
  if (info == NULL)
    return;
  if (gst_meta_info_is_custom (info)) {
    *ser = custom_meta_serialize;
    *deser = custom_meta_deserialize;
  } else if (info == gst_reference_timestamp_meta_get_info ()) {
    *ser = reference_timestamp_meta_serialize;
    *deser = reference_timestamp_meta_deserialize;
  }
}

gboolean
gst_meta_serialize (const GstMeta * meta, GstByteArrayInterface * data)
{
  GstMetaSerializeFunction ser;
  GstMetaDeserializeFunction deser;
  const gchar *name;
  gsize header_len, start, total;
  guint8 version = 0;
  guint32 size_le;

  g_return_val_if_fail (meta != NULL, FALSE);
  g_return_val_if_fail (data != NULL, FALSE);

  meta_serialization_funcs (meta->info, &ser, &deser);
  if (ser == NULL)
    return FALSE;

  name = g_type_name (meta->info->type);
  start = data->len;
  header_len = sizeof (guint32) + strlen (name) + 1 + 1;

  /* header with a placeholder size and version, then the payload */
  if (data->resize == NULL || !data->resize (data, start + header_len))
    goto fail;
  memcpy (data->data + start + sizeof (guint32), name, strlen (name) + 1);

  if (!ser (meta, data, &version))
    goto fail;

  total = data->len - start;
  if (total > G_MAXUINT32)
    goto fail;
  size_le = GUINT32_TO_LE ((guint32) total);
  memcpy (data->data + start, &size_le, sizeof (size_le));
  data->data[start + header_len - 1] = version;
  return TRUE;

fail:
  /* the data may have been reallocated, but its length is left as it was */
  if (data->len != start && data->resize != NULL)
    data->resize (data, start);
  return FALSE;
}

static gboolean
g_byte_array_interface_resize (GstByteArrayInterface * self, gsize length)
{
  GByteArray *array = self->_gst_reserved[0];

  if (length > G_MAXUINT)
    return FALSE;
  g_byte_array_set_size (array, (guint) length);
  self->data = array->data;
  self->len = array->len;
  return TRUE;
}

gboolean
gst_meta_serialize_simple (const GstMeta * meta, GByteArray * data)
{
  GstByteArrayInterface iface = { 0, };

  g_return_val_if_fail (data != NULL, FALSE);
  iface.data = data->data;
  iface.len = data->len;
  iface.resize = g_byte_array_interface_resize;
  iface._gst_reserved[0] = data;
  return gst_meta_serialize (meta, &iface);
}

GstMeta *
gst_meta_deserialize (GstBuffer * buffer, const guint8 * data, gsize size, guint32 * consumed)
{
  GstMetaSerializeFunction ser;
  GstMetaDeserializeFunction deser;
  const GstMetaInfo *info;
  const gchar *name;
  const guint8 *name_end;
  guint32 total;
  guint8 version;
  gsize name_len;

  g_return_val_if_fail (GST_IS_BUFFER (buffer), NULL);
  g_return_val_if_fail (data != NULL || size == 0, NULL);
  g_return_val_if_fail (consumed != NULL, NULL);

  *consumed = 0;
  if (size < sizeof (guint32))
    return NULL;
  memcpy (&total, data, sizeof (total));
  total = GUINT32_FROM_LE (total);
  if (total > size || total < sizeof (guint32) + 2)
    return NULL;
  *consumed = total;

  name = (const gchar *) data + sizeof (guint32);
  name_end = memchr (name, '\0', total - sizeof (guint32));
  if (name_end == NULL)
    return NULL;
  name_len = (const gchar *) name_end - name;
  if (sizeof (guint32) + name_len + 2 > total)
    return NULL;
  version = data[sizeof (guint32) + name_len + 1];

  info = gst_meta_get_info (name);
  if (info == NULL)
    return NULL;
  meta_serialization_funcs (info, &ser, &deser);
  if (deser == NULL)
    return NULL;

  return deser (info, buffer, data + sizeof (guint32) + name_len + 2,
      total - (sizeof (guint32) + name_len + 2), version);
}

static GQuark
params_aggregator_quark (void)
{
  return g_quark_from_static_string ("gst-standin-params-aggregator");
}

void
gst_meta_api_type_set_params_aggregator (GType api,
    GstAllocationMetaParamsAggregator aggregator)
{
  g_return_if_fail (api != 0);
  g_type_set_qdata (api, params_aggregator_quark (), (gpointer) aggregator);
}

/* Without an aggregator for the API, parameters aggregate only when they are the same. */
gboolean
gst_meta_api_type_aggregate_params (GType api, GstStructure ** aggregated_params,
    const GstStructure * params0, const GstStructure * params1)
{
  GstAllocationMetaParamsAggregator aggregator;

  g_return_val_if_fail (api != 0, FALSE);
  g_return_val_if_fail (aggregated_params != NULL, FALSE);

  aggregator = (GstAllocationMetaParamsAggregator) g_type_get_qdata (api,
      params_aggregator_quark ());
  if (aggregator != NULL)
    return aggregator (aggregated_params, params0, params1);

  if (params0 == NULL && params1 == NULL) {
    *aggregated_params = NULL;
    return TRUE;
  }
  if (params0 != NULL && params1 != NULL && gst_structure_is_equal (params0, params1)) {
    *aggregated_params = gst_structure_copy (params0);
    return TRUE;
  }
  return FALSE;
}

/* ------------------------------------------------------------------------------------------ */
/* Utilities (1.24/1.26)                                                                       */
/* ------------------------------------------------------------------------------------------ */

STANDIN_API guint gst_util_ceil_log2 (guint32 v);
STANDIN_API guint gst_util_floor_log2 (guint32 v);
STANDIN_API void gst_util_simplify_fraction (gint * numerator, gint * denominator,
    guint n_terms, guint threshold);
STANDIN_API gboolean gst_util_fraction_multiply_int64 (gint64 a_n, gint64 a_d, gint64 b_n,
    gint64 b_d, gint64 * res_n, gint64 * res_d);
STANDIN_API gint gst_util_filename_compare (const gchar * a, const gchar * b);

/* floor(log2(v)); 0 is refused with -1 */
guint
gst_util_floor_log2 (guint32 v)
{
  guint r = 0;

  g_return_val_if_fail (v != 0, -1);

  while (v > 1) {
    v >>= 1;
    r++;
  }
  return r;
}

/* the smallest integer not less than log2(v); 0 is refused with -1 */
guint
gst_util_ceil_log2 (guint32 v)
{
  g_return_val_if_fail (v != 0, -1);

  if (v == 1)
    return 0;
  return gst_util_floor_log2 (v - 1) + 1;
}

/* Simplifies numerator/denominator through its simple continued fraction decomposition,
 * keeping at most n_terms terms and stopping at the first term at or above threshold, which is
 * kept while fewer than two terms were taken. */
void
gst_util_simplify_fraction (gint * numerator, gint * denominator, guint n_terms,
    guint threshold)
{
  guint64 x, y, r, h, k, h_prev, k_prev, tmp;
  gboolean negative;
  guint n;

  g_return_if_fail (numerator != NULL);
  g_return_if_fail (denominator != NULL);

  if (*denominator == 0 || *numerator == 0 || n_terms == 0)
    return;

  negative = (*numerator < 0) != (*denominator < 0);
  x = ABS ((gint64) * numerator);
  y = ABS ((gint64) * denominator);

  /* convergents h/k of [a0; a1, a2, ...] */
  h = 1;
  k = 0;
  h_prev = 0;
  k_prev = 1;
  for (n = 0; n < n_terms && y != 0; n++) {
    guint64 a = x / y;

    /* a term at or above the threshold means the rest is noise */
    if (a >= threshold && n >= 2)
      break;

    tmp = a * h + h_prev;
    h_prev = h;
    h = tmp;
    tmp = a * k + k_prev;
    k_prev = k;
    k = tmp;
    if (h > G_MAXINT || k > G_MAXINT) {
      h = h_prev;
      k = k_prev;
      break;
    }

    if (a >= threshold)
      break;

    r = x - a * y;
    x = y;
    y = r;
  }

  if (k == 0)
    return;

  *numerator = negative ? -(gint) h : (gint) h;
  *denominator = (gint) k;
}

static gint64
gcd_int64 (gint64 a, gint64 b)
{
  while (b != 0) {
    gint64 t = a % b;
    a = b;
    b = t;
  }
  return ABS (a);
}

/* Multiplies a_n/a_d by b_n/b_d; FALSE on overflow. */
gboolean
gst_util_fraction_multiply_int64 (gint64 a_n, gint64 a_d, gint64 b_n, gint64 b_d,
    gint64 * res_n, gint64 * res_d)
{
  gint64 gcd;

  g_return_val_if_fail (res_n != NULL, FALSE);
  g_return_val_if_fail (res_d != NULL, FALSE);
  g_return_val_if_fail (a_d != 0, FALSE);
  g_return_val_if_fail (b_d != 0, FALSE);

  /* reduce each fraction, then across them, to keep the products small */
  gcd = gcd_int64 (a_n, a_d);
  a_n /= gcd;
  a_d /= gcd;
  gcd = gcd_int64 (b_n, b_d);
  b_n /= gcd;
  b_d /= gcd;
  gcd = gcd_int64 (a_n, b_d);
  if (gcd != 0) {
    a_n /= gcd;
    b_d /= gcd;
  }
  gcd = gcd_int64 (a_d, b_n);
  if (gcd != 0) {
    a_d /= gcd;
    b_n /= gcd;
  }

  if (a_n == G_MININT64 || a_d == G_MININT64 || b_n == G_MININT64 || b_d == G_MININT64)
    return FALSE;
  if (a_n != 0 && G_MAXINT64 / ABS (a_n) < ABS (b_n))
    return FALSE;
  if (G_MAXINT64 / ABS (a_d) < ABS (b_d))
    return FALSE;

  *res_n = a_n * b_n;
  *res_d = a_d * b_d;

  gcd = gcd_int64 (*res_n, *res_d);
  *res_n /= gcd;
  *res_d /= gcd;
  if (*res_d < 0) {
    *res_n = -*res_n;
    *res_d = -*res_d;
  }
  return TRUE;
}

/* Compares two filenames in natural order ("file2" before "file10"). */
gint
gst_util_filename_compare (const gchar * a, const gchar * b)
{
  gchar *a_utf8, *b_utf8, *a_key, *b_key;
  gint ret;

  g_return_val_if_fail (a != NULL, 0);
  g_return_val_if_fail (b != NULL, 0);

  a_utf8 = g_filename_to_utf8 (a, -1, NULL, NULL, NULL);
  b_utf8 = g_filename_to_utf8 (b, -1, NULL, NULL, NULL);
  if (a_utf8 == NULL || b_utf8 == NULL) {
    g_free (a_utf8);
    g_free (b_utf8);
    return strcmp (a, b);
  }

  a_key = g_utf8_collate_key_for_filename (a_utf8, -1);
  b_key = g_utf8_collate_key_for_filename (b_utf8, -1);
  ret = strcmp (a_key, b_key);
  if (ret == 0)
    ret = strcmp (a, b);
  ret = ret < 0 ? -1 : (ret > 0 ? 1 : 0);

  g_free (a_key);
  g_free (b_key);
  g_free (a_utf8);
  g_free (b_utf8);
  return ret;
}

/* ------------------------------------------------------------------------------------------ */
/* GstVecDeque (1.26): the double-ended queue of 1.22's base library (GstQueueArray)           */
/* ------------------------------------------------------------------------------------------ */

typedef struct _GstVecDeque GstVecDeque;

STANDIN_API GstVecDeque *gst_vec_deque_new (gsize initial_size);
STANDIN_API GstVecDeque *gst_vec_deque_new_for_struct (gsize struct_size, gsize initial_size);
STANDIN_API void gst_vec_deque_free (GstVecDeque * array);

GstVecDeque *
gst_vec_deque_new (gsize initial_size)
{
  g_return_val_if_fail (initial_size <= G_MAXUINT, NULL);
  return (GstVecDeque *) gst_queue_array_new ((guint) initial_size);
}

GstVecDeque *
gst_vec_deque_new_for_struct (gsize struct_size, gsize initial_size)
{
  g_return_val_if_fail (struct_size > 0, NULL);
  g_return_val_if_fail (initial_size <= G_MAXUINT, NULL);
  return (GstVecDeque *) gst_queue_array_new_for_struct (struct_size, (guint) initial_size);
}

void
gst_vec_deque_free (GstVecDeque * array)
{
  g_return_if_fail (array != NULL);
  gst_queue_array_free ((GstQueueArray *) array);
}

/* ------------------------------------------------------------------------------------------ */
/* Debug printing (1.26) and clear helpers (1.24)                                              */
/* ------------------------------------------------------------------------------------------ */

STANDIN_API gchar *gst_debug_print_object (gconstpointer ptr);
STANDIN_API gchar *gst_debug_print_segment (const GstSegment * segment);
STANDIN_API void gst_clear_context (GstContext ** context_ptr);
STANDIN_API void gst_clear_promise (GstPromise ** promise_ptr);
STANDIN_API void gst_clear_sample (GstSample ** sample_ptr);

/* the text GStreamer's debug log prints for the object, NULL included */
gchar *
gst_debug_print_object (gconstpointer ptr)
{
  return gst_info_strdup_printf ("%" GST_PTR_FORMAT, ptr);
}

gchar *
gst_debug_print_segment (const GstSegment * segment)
{
  return gst_info_strdup_printf ("%" GST_SEGMENT_FORMAT, segment);
}

void
gst_clear_context (GstContext ** context_ptr)
{
  gst_clear_mini_object ((GstMiniObject **) context_ptr);
}

void
gst_clear_promise (GstPromise ** promise_ptr)
{
  gst_clear_mini_object ((GstMiniObject **) promise_ptr);
}

void
gst_clear_sample (GstSample ** sample_ptr)
{
  gst_clear_mini_object ((GstMiniObject **) sample_ptr);
}
