/*
 * Adapts a managed Gst.MemoryUnmapFullFunction to its native delegate for unmapping a memory
 * together with its map info. Each callback wraps mem in Gst.Memory over a boxed copy and wraps
 * info in Gst.MapInfo over a Copy of the unowned MapInfo handle. It then calls the managed
 * callback, which returns nothing. The four classes differ only in how the GCHandle that roots
 * them is released: after the first call, never taken, never released, or on DestroyNotify.
 */
using System;

namespace Gst.Internal {
	public class MemoryUnmapFullFunctionAsyncHandler {
		private Gst.MemoryUnmapFullFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;
		public Gst.Internal.MemoryUnmapFullFunction NativeCallback;

		public MemoryUnmapFullFunctionAsyncHandler(Gst.MemoryUnmapFullFunction managed)
		{
			managedCallback = managed;
			// Roots this handler so its NativeCallback stays valid while native code holds it.
			gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new Gst.Internal.MemoryUnmapFullFunction (delegate (IntPtr mem, IntPtr info) {
				try {
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					// The MapInfo wraps a Copy made from an unowned handle over info, not info
					// itself.
					var gst_info = new Gst.MapInfo (new Gst.Internal.MapInfoUnownedHandle (info).Copy ());
					managedCallback (gst_mem, gst_info);
					// Released once the callback finishes normally, making this a single-use
					// callback.
					gch.Free ();
				} catch (Exception __e) {
					// Exceptions go to GLib's unhandled exception hook and are then rethrown into
					// the native call.
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}

	public class MemoryUnmapFullFunctionCallHandler {
		private Gst.MemoryUnmapFullFunction managedCallback;
		/// <summary>
		/// No GCHandle, so the owner must keep this object alive while native code can call it.
		/// </summary>
		public Gst.Internal.MemoryUnmapFullFunction NativeCallback;

		public MemoryUnmapFullFunctionCallHandler(Gst.MemoryUnmapFullFunction managed)
		{
			managedCallback = managed;
			NativeCallback = new Gst.Internal.MemoryUnmapFullFunction (delegate (IntPtr mem, IntPtr info) {
				try {
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					var gst_info = new Gst.MapInfo (new Gst.Internal.MapInfoUnownedHandle (info).Copy ());
					managedCallback (gst_mem, gst_info);
				} catch (Exception __e) {
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}

	public class MemoryUnmapFullFunctionForeverHandler {
		private Gst.MemoryUnmapFullFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;
		public Gst.Internal.MemoryUnmapFullFunction NativeCallback;

		public MemoryUnmapFullFunctionForeverHandler(Gst.MemoryUnmapFullFunction managed)
		{
			managedCallback = managed;
			// Never released, so the handler lives until the process exits.
			gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new Gst.Internal.MemoryUnmapFullFunction (delegate (IntPtr mem, IntPtr info) {
				try {
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					var gst_info = new Gst.MapInfo (new Gst.Internal.MapInfoUnownedHandle (info).Copy ());
					managedCallback (gst_mem, gst_info);
				} catch (Exception __e) {
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}

	public class MemoryUnmapFullFunctionNotifiedHandler {
		public Gst.Internal.MemoryUnmapFullFunction NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;
		private Gst.MemoryUnmapFullFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;

		public MemoryUnmapFullFunctionNotifiedHandler(Gst.MemoryUnmapFullFunction managed)
		{
			// A null managed callback gives null NativeCallback and DestroyNotify, and no GCHandle
			// is allocated.
			DestroyNotify = DestroyCallback;
			managedCallback = managed;
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
			} else {
				gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
				NativeCallback = new Gst.Internal.MemoryUnmapFullFunction (delegate (IntPtr mem, IntPtr info) {
					try {
						var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
						var gst_info = new Gst.MapInfo (new Gst.Internal.MapInfoUnownedHandle (info).Copy ());
						managedCallback (gst_mem, gst_info);
					} catch (Exception __e) {
						GLib.UnhandledException.Raise (__e);
						throw;
					}
				});
			}
		}

		/// <summary>
		/// Native code calls this when done with NativeCallback; it frees the GCHandle and ignores
		/// userData.
		/// </summary>
		void DestroyCallback (IntPtr userData)
		{
			gch.Free ();
		}
	}
}
