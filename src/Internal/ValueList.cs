/*
 * Binds GStreamer's list value helpers, which use a GValue holding a list of alternatives as a
 * container. They offer the same init, append, prepend, size and indexed-read calls as the array
 * helpers. Two further calls build a new list in dest from two inputs.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_value_list_*.
	/// </summary>
	public partial class ValueList {

		[DllImport("Gst", EntryPoint = "gst_value_list_append_and_take_value")]
		[Version("1.2")]
		public static extern void AppendAndTakeValue(GObject.Internal.ValueHandle value, GObject.Internal.ValueHandle appendValue);

		[DllImport("Gst", EntryPoint = "gst_value_list_append_value")]
		public static extern void AppendValue(GObject.Internal.ValueHandle value, GObject.Internal.ValueHandle appendValue);

		/// <summary>
		/// Concat fills dest with every entry of value1 followed by every entry of value2,
		/// duplicates included. Merge below differs by leaving out entries that are already
		/// present.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_value_list_concat")]
		public static extern void Concat(GObject.Internal.ValueHandle dest, GObject.Internal.ValueHandle value1, GObject.Internal.ValueHandle value2);

		[DllImport("Gst", EntryPoint = "gst_value_list_get_size")]
		public static extern uint GetSize(GObject.Internal.ValueHandle value);

		/// <summary>
		/// The index must be below GetSize, and the returned value stays owned by the list.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_value_list_get_value")]
		public static extern GObject.Internal.ValueUnownedHandle GetValue(GObject.Internal.ValueHandle value, uint index);

		[DllImport("Gst", EntryPoint = "gst_value_list_init")]
		[Version("1.18")]
		public static extern GObject.Internal.ValueUnownedHandle Init(GObject.Internal.ValueHandle value, uint prealloc);

		[DllImport("Gst", EntryPoint = "gst_value_list_merge")]
		public static extern void Merge(GObject.Internal.ValueHandle dest, GObject.Internal.ValueHandle value1, GObject.Internal.ValueHandle value2);

		[DllImport("Gst", EntryPoint = "gst_value_list_prepend_value")]
		public static extern void PrependValue(GObject.Internal.ValueHandle value, GObject.Internal.ValueHandle prependValue);

	}
}
