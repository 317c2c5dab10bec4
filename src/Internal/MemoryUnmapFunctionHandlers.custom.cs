/*
 * Adapts a managed Gst.MemoryUnmapFunction to its native delegate. Each callback wraps the native
 * memory in Gst.Memory over a boxed copy and calls the managed callback. The three classes differ
 * in GCHandle lifetime: released after the first call, never taken, or never released.
 */
using System;

namespace Gst.Internal {
	public class MemoryUnmapFunctionAsyncHandler {
		private Gst.MemoryUnmapFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;
		public Gst.Internal.MemoryUnmapFunction NativeCallback;

		public MemoryUnmapFunctionAsyncHandler(Gst.MemoryUnmapFunction managed)
		{
			managedCallback = managed;
			// Keeps the handler and its delegate reachable while native code holds the function
			// pointer.
			gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new Gst.Internal.MemoryUnmapFunction (delegate (IntPtr mem) {
				try {
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					managedCallback (gst_mem);
					// Freed after the first completed call, so native code must call this only
					// once.
					gch.Free ();
				} catch (Exception __e) {
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}

	public class MemoryUnmapFunctionCallHandler {
		private Gst.MemoryUnmapFunction managedCallback;
		/// <summary>
		/// No GCHandle, so the caller must keep this handler reachable.
		/// </summary>
		public Gst.Internal.MemoryUnmapFunction NativeCallback;

		public MemoryUnmapFunctionCallHandler(Gst.MemoryUnmapFunction managed)
		{
			managedCallback = managed;
			NativeCallback = new Gst.Internal.MemoryUnmapFunction (delegate (IntPtr mem) {
				try {
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					managedCallback (gst_mem);
				} catch (Exception __e) {
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}

	public class MemoryUnmapFunctionForeverHandler {
		private Gst.MemoryUnmapFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;
		public Gst.Internal.MemoryUnmapFunction NativeCallback;

		public MemoryUnmapFunctionForeverHandler(Gst.MemoryUnmapFunction managed)
		{
			managedCallback = managed;
			// Never freed, so the handler lives for the rest of the process.
			gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new Gst.Internal.MemoryUnmapFunction (delegate (IntPtr mem) {
				try {
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					managedCallback (gst_mem);
				} catch (Exception __e) {
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}
}
