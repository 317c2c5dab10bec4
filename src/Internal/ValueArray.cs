/*
 * Binds GStreamer's array value helpers, which use a GValue holding an ordered array as a
 * container. Init prepares that GValue with room for prealloc items. After that, values can be
 * appended, prepended, counted and read by index.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_value_array_*.
	/// </summary>
	public partial class ValueArray {

		/// <summary>
		/// AppendValue copies appendValue. This call instead takes over appendValue's contents, so
		/// the caller must not unset it afterwards.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_value_array_append_and_take_value")]
		[Version("1.2")]
		public static extern void AppendAndTakeValue(GObject.Internal.ValueHandle value, GObject.Internal.ValueHandle appendValue);

		[DllImport("Gst", EntryPoint = "gst_value_array_append_value")]
		public static extern void AppendValue(GObject.Internal.ValueHandle value, GObject.Internal.ValueHandle appendValue);

		[DllImport("Gst", EntryPoint = "gst_value_array_get_size")]
		public static extern uint GetSize(GObject.Internal.ValueHandle value);

		[DllImport("Gst", EntryPoint = "gst_value_array_get_value")]
		public static extern GObject.Internal.ValueUnownedHandle GetValue(GObject.Internal.ValueHandle value, uint index);

		[DllImport("Gst", EntryPoint = "gst_value_array_init")]
		[Version("1.18")]
		public static extern GObject.Internal.ValueUnownedHandle Init(GObject.Internal.ValueHandle value, uint prealloc);

		[DllImport("Gst", EntryPoint = "gst_value_array_prepend_value")]
		public static extern void PrependValue(GObject.Internal.ValueHandle value, GObject.Internal.ValueHandle prependValue);

	}
}
