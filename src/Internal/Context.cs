/*
 * Declares the gst_context_* native functions. The handle type in each signature sets ownership:
 * owned results are released by the returned handle, and unowned results stay with the context.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	/// <summary>
	/// Raw P/Invoke entry points for contexts.
	/// </summary>
	public class Context {

		/// <summary>
		/// persistent is passed straight to native code, and IsPersistent reads the same flag back.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_context_new")]
		[Version("1.2")]
		public static extern ContextOwnedHandle New(GLib.Internal.NonNullableUtf8StringHandle contextType, bool persistent);

		[DllImport("Gst", EntryPoint = "gst_context_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a new context owned by the returned handle, separate from the source, so the two
		/// can change independently.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_context_copy")]
		[Version("1.2")]
		public static extern ContextOwnedHandle Copy(ContextHandle context);

		/// <summary>
		/// The returned string belongs to the context, so it is only valid while that context
		/// lives.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_context_get_context_type")]
		[Version("1.2")]
		public static extern GLib.Internal.NonNullableUtf8StringUnownedHandle GetContextType(ContextHandle context);

		/// <summary>
		/// Returns the context's own structure; the caller copies it.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_context_get_structure")]
		[Version("1.2")]
		public static extern StructureUnownedHandle GetStructure(ContextHandle context);

		[DllImport("Gst", EntryPoint = "gst_context_has_context_type")]
		[Version("1.2")]
		public static extern bool HasContextType(ContextHandle context, GLib.Internal.NonNullableUtf8StringHandle contextType);

		[DllImport("Gst", EntryPoint = "gst_context_is_persistent")]
		[Version("1.2")]
		public static extern bool IsPersistent(ContextHandle context);

		/// <summary>
		/// Adds a reference and wraps the same pointer as an owned handle, whose disposal drops
		/// that reference again.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_context_ref")]
		[Version("1.2")]
		public static extern ContextOwnedHandle Ref(ContextHandle context);

		/// <summary>
		/// Drops one reference; once the last one goes, the context is freed and any handle still
		/// pointing at it is left dangling.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_context_unref")]
		[Version("1.2")]
		public static extern void Unref(ContextHandle context);

		/// <summary>
		/// Returns the writable structure of a writable context; the context keeps it.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_context_writable_structure")]
		[Version("1.2")]
		public static extern StructureUnownedHandle WritableStructure(ContextHandle context);
	}
}
