/*
 * Adapts a managed Gst.MemoryMapFullFunction to its native delegate so native code can call it to
 * map a memory. Each native callback wraps the memory pointer in Gst.Memory over a boxed copy and
 * builds a Gst.MapInfo from a Copy of the MapInfo handle at info. It passes maxsize unchanged and
 * returns the managed result. The four handler classes share this body and differ only in GCHandle
 * lifetime: freed after the first call, never taken, never freed, or freed through DestroyNotify.
 */
using System;

namespace Gst.Internal {
	public class MemoryMapFullFunctionAsyncHandler {
		private Gst.MemoryMapFullFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;
		public Gst.Internal.MemoryMapFullFunction NativeCallback;

		public MemoryMapFullFunctionAsyncHandler(Gst.MemoryMapFullFunction managed)
		{
			managedCallback = managed;
			// Keeps this handler and its NativeCallback delegate from being collected while native
			// code holds the function pointer.
			gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new Gst.Internal.MemoryMapFullFunction (delegate (IntPtr mem, IntPtr info, nuint maxsize) {
				try {
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					// The MapInfo is built over Copy of an unowned handle rather than over the
					// native pointer itself.
					var gst_info = new Gst.MapInfo (new Gst.Internal.MapInfoUnownedHandle (info).Copy ());
					var __result = managedCallback (gst_mem, gst_info, maxsize);
					// One-shot: the handle is released once the callback returns normally, so
					// later native calls are not allowed.
					gch.Free ();
					return __result;
				} catch (Exception __e) {
					// Reports the exception through GLib's hook, then rethrows it to the native
					// caller.
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}

	public class MemoryMapFullFunctionCallHandler {
		private Gst.MemoryMapFullFunction managedCallback;
		/// <summary>
		/// Holds no GCHandle, so the owner must keep this object alive while native code can call
		/// it.
		/// </summary>
		public Gst.Internal.MemoryMapFullFunction NativeCallback;

		public MemoryMapFullFunctionCallHandler(Gst.MemoryMapFullFunction managed)
		{
			managedCallback = managed;
			NativeCallback = new Gst.Internal.MemoryMapFullFunction (delegate (IntPtr mem, IntPtr info, nuint maxsize) {
				try {
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					var gst_info = new Gst.MapInfo (new Gst.Internal.MapInfoUnownedHandle (info).Copy ());
					var __result = managedCallback (gst_mem, gst_info, maxsize);
					return __result;
				} catch (Exception __e) {
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}

	public class MemoryMapFullFunctionForeverHandler {
		private Gst.MemoryMapFullFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;
		public Gst.Internal.MemoryMapFullFunction NativeCallback;

		public MemoryMapFullFunctionForeverHandler(Gst.MemoryMapFullFunction managed)
		{
			managedCallback = managed;
			// Never freed, which keeps the handler alive for the rest of the process.
			gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new Gst.Internal.MemoryMapFullFunction (delegate (IntPtr mem, IntPtr info, nuint maxsize) {
				try {
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					var gst_info = new Gst.MapInfo (new Gst.Internal.MapInfoUnownedHandle (info).Copy ());
					var __result = managedCallback (gst_mem, gst_info, maxsize);
					return __result;
				} catch (Exception __e) {
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}

	public class MemoryMapFullFunctionNotifiedHandler {
		public Gst.Internal.MemoryMapFullFunction NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;
		private Gst.MemoryMapFullFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;

		public MemoryMapFullFunctionNotifiedHandler(Gst.MemoryMapFullFunction managed)
		{
			// A null managed callback yields null NativeCallback and DestroyNotify, so native code
			// receives no function at all.
			DestroyNotify = DestroyCallback;
			managedCallback = managed;
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
			} else {
				gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
				NativeCallback = new Gst.Internal.MemoryMapFullFunction (delegate (IntPtr mem, IntPtr info, nuint maxsize) {
					try {
						var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
						var gst_info = new Gst.MapInfo (new Gst.Internal.MapInfoUnownedHandle (info).Copy ());
						var __result = managedCallback (gst_mem, gst_info, maxsize);
						return __result;
					} catch (Exception __e) {
						GLib.UnhandledException.Raise (__e);
						throw;
					}
				});
			}
		}

		/// <summary>
		/// Native code calls this once it is done with NativeCallback; it frees the GCHandle and
		/// ignores userData.
		/// </summary>
		void DestroyCallback (IntPtr userData)
		{
			gch.Free ();
		}
	}
}
