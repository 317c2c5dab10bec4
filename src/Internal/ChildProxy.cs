/*
 * Declares the Gst library's child-proxy native functions. Each takes a raw object pointer plus
 * non-null UTF-8 name handles, and callers must pass objects that implement the child-proxy
 * interface.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	public class ChildProxy {

		/// <summary>
		/// The GType comes back as a pointer-sized unsigned integer.
		/// </summary>
		[DllImport ("Gst", EntryPoint = "gst_child_proxy_get_type")]
		public static extern UIntPtr GetGType ();

		[DllImport ("Gst", EntryPoint = "gst_child_proxy_child_added")]
		public static extern void ChildAdded (IntPtr parent, IntPtr child, GLib.Internal.NonNullableUtf8StringHandle name);

		[DllImport ("Gst", EntryPoint = "gst_child_proxy_child_removed")]
		public static extern void ChildRemoved (IntPtr parent, IntPtr child, GLib.Internal.NonNullableUtf8StringHandle name);

		/// <summary>
		/// Children are addressed by an unsigned index, counted by GetChildrenCount.
		/// </summary>
		[DllImport ("Gst", EntryPoint = "gst_child_proxy_get_child_by_index")]
		public static extern IntPtr GetChildByIndex (IntPtr parent, uint index);

		[DllImport ("Gst", EntryPoint = "gst_child_proxy_get_child_by_name")]
		public static extern IntPtr GetChildByName (IntPtr parent, GLib.Internal.NonNullableUtf8StringHandle name);

		/// <summary>
		/// Marked with a Version attribute, unlike the other entries, so callers can tell it needs
		/// a newer native library.
		/// </summary>
		[DllImport ("Gst", EntryPoint = "gst_child_proxy_get_child_by_name_recurse")]
		[Version ("1.22")]
		public static extern IntPtr GetChildByNameRecurse (IntPtr childProxy, GLib.Internal.NonNullableUtf8StringHandle name);

		[DllImport ("Gst", EntryPoint = "gst_child_proxy_get_children_count")]
		public static extern uint GetChildrenCount (IntPtr parent);

		/// <summary>
		/// The value handle is the slot that the native call reads the named property into, or in
		/// SetProperty writes from.
		/// </summary>
		[DllImport ("Gst", EntryPoint = "gst_child_proxy_get_property")]
		public static extern void GetProperty (IntPtr @object, GLib.Internal.NonNullableUtf8StringHandle name, GObject.Internal.ValueHandle value);

		/// <summary>
		/// varArgs is a raw va_list pointer, so a managed caller has to build a native argument
		/// list to use this or SetValist.
		/// </summary>
		[DllImport ("Gst", EntryPoint = "gst_child_proxy_get_valist")]
		public static extern void GetValist (IntPtr @object, GLib.Internal.NonNullableUtf8StringHandle firstPropertyName, IntPtr varArgs);

		[DllImport ("Gst", EntryPoint = "gst_child_proxy_lookup")]
		public static extern bool Lookup (IntPtr @object, GLib.Internal.NonNullableUtf8StringHandle name, out IntPtr target, out IntPtr pspec);

		[DllImport ("Gst", EntryPoint = "gst_child_proxy_set_property")]
		public static extern void SetProperty (IntPtr @object, GLib.Internal.NonNullableUtf8StringHandle name, GObject.Internal.ValueHandle value);

		[DllImport ("Gst", EntryPoint = "gst_child_proxy_set_valist")]
		public static extern void SetValist (IntPtr @object, GLib.Internal.NonNullableUtf8StringHandle firstPropertyName, IntPtr varArgs);


	}

}
