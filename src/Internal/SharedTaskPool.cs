/*
 * Declares the native task-pool entry points: creating a pool, reading and setting its maximum
 * thread count, and getting its GType.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_shared_task_pool_*.
	/// </summary>
	public partial class SharedTaskPool {

		[DllImport("Gst", EntryPoint = "gst_shared_task_pool_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// The pool goes in as a raw IntPtr, so nothing here keeps the native object alive during
		/// the call.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_shared_task_pool_get_max_threads")]
		[Version("1.20")]
		public static extern uint GetMaxThreads(IntPtr pool);

		[DllImport("Gst", EntryPoint = "gst_shared_task_pool_new")]
		[Version("1.20")]
		public static extern IntPtr New();

		[DllImport("Gst", EntryPoint = "gst_shared_task_pool_set_max_threads")]
		[Version("1.20")]
		public static extern void SetMaxThreads(IntPtr pool, uint maxThreads);

	}
}
