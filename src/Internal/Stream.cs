/*
 * Declares the raw native entry points for a GStreamer stream object, which describes one
 * elementary stream by its id, caps, type, flags and tags. The return handle types carry
 * ownership: caps and tags come back as references the caller owns and releases, while the id
 * stays owned by the stream.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_stream_*.
	/// </summary>
	public partial class Stream {

		/// <summary>
		/// The caller gets its own caps reference, which can be a zero handle when the stream has
		/// no caps set.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_stream_get_caps")]
		[Version("1.10")]
		public static extern Gst.Internal.CapsOwnedHandle GetCaps(IntPtr stream);

		[DllImport("Gst", EntryPoint = "gst_stream_get_type")]
		public static extern nuint GetGType();

		[DllImport("Gst", EntryPoint = "gst_stream_get_stream_flags")]
		[Version("1.10")]
		public static extern Gst.StreamFlags GetStreamFlags(IntPtr stream);

		/// <summary>
		/// The id string belongs to the stream, so copy it if it is needed after the stream is
		/// released.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_stream_get_stream_id")]
		[Version("1.10")]
		public static extern GLib.Internal.NullableUtf8StringUnownedHandle GetStreamId(IntPtr stream);

		[DllImport("Gst", EntryPoint = "gst_stream_get_stream_type")]
		[Version("1.10")]
		public static extern Gst.StreamType GetStreamType(IntPtr stream);

		[DllImport("Gst", EntryPoint = "gst_stream_get_tags")]
		[Version("1.10")]
		public static extern Gst.Internal.TagListOwnedHandle GetTags(IntPtr stream);

		/// <summary>
		/// This returns a raw pointer rather than a handle, so the caller must wrap it to manage
		/// the new object's reference.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_stream_new")]
		[Version("1.10")]
		public static extern IntPtr New(GLib.Internal.NullableUtf8StringHandle streamId, Gst.Internal.CapsHandle caps, Gst.StreamType type, Gst.StreamFlags flags);

		[DllImport("Gst", EntryPoint = "gst_stream_set_caps")]
		[Version("1.10")]
		public static extern void SetCaps(IntPtr stream, Gst.Internal.CapsHandle caps);

		[DllImport("Gst", EntryPoint = "gst_stream_set_stream_flags")]
		[Version("1.10")]
		public static extern void SetStreamFlags(IntPtr stream, Gst.StreamFlags flags);

		[DllImport("Gst", EntryPoint = "gst_stream_set_stream_type")]
		[Version("1.10")]
		public static extern void SetStreamType(IntPtr stream, Gst.StreamType streamType);

		[DllImport("Gst", EntryPoint = "gst_stream_set_tags")]
		[Version("1.10")]
		public static extern void SetTags(IntPtr stream, Gst.Internal.TagListHandle tags);

	}
}
