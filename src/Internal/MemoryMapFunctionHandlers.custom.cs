/*
 * Adapts a managed Gst.MemoryMapFunction to its native delegate. Each callback wraps the native
 * memory in Gst.Memory over a boxed copy, forwards maxsize and flags unchanged, and hands the
 * managed result back. The handler classes differ only in how the GCHandle that keeps them
 * reachable is managed, ranging from release after the first call to release on DestroyNotify.
 */
using System;

namespace Gst.Internal {
	public class MemoryMapFunctionAsyncHandler {
		private Gst.MemoryMapFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;
		public Gst.Internal.MemoryMapFunction NativeCallback;

		public MemoryMapFunctionAsyncHandler(Gst.MemoryMapFunction managed)
		{
			managedCallback = managed;
			// Roots this handler so NativeCallback survives garbage collection while native code
			// holds it.
			gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new Gst.Internal.MemoryMapFunction (delegate (IntPtr mem, nuint maxsize, Gst.MapFlags flags) {
				try {
					// FromUnowned takes its own boxed copy, so the wrapper's handle frees that
					// copy rather than the pointer native code passed in.
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					var __result = managedCallback (gst_mem, maxsize, flags);
					// Freed after the first completed call, so this callback must be used only
					// once.
					gch.Free ();
					return __result;
				} catch (Exception __e) {
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}

	public class MemoryMapFunctionCallHandler {
		private Gst.MemoryMapFunction managedCallback;
		/// <summary>
		/// No GCHandle, so this is valid only while the caller keeps the handler reachable.
		/// </summary>
		public Gst.Internal.MemoryMapFunction NativeCallback;

		public MemoryMapFunctionCallHandler(Gst.MemoryMapFunction managed)
		{
			managedCallback = managed;
			NativeCallback = new Gst.Internal.MemoryMapFunction (delegate (IntPtr mem, nuint maxsize, Gst.MapFlags flags) {
				try {
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					var __result = managedCallback (gst_mem, maxsize, flags);
					return __result;
				} catch (Exception __e) {
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}

	public class MemoryMapFunctionForeverHandler {
		private Gst.MemoryMapFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;
		public Gst.Internal.MemoryMapFunction NativeCallback;

		public MemoryMapFunctionForeverHandler(Gst.MemoryMapFunction managed)
		{
			managedCallback = managed;
			// Never released, so this handler stays alive for the rest of the process.
			gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new Gst.Internal.MemoryMapFunction (delegate (IntPtr mem, nuint maxsize, Gst.MapFlags flags) {
				try {
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					var __result = managedCallback (gst_mem, maxsize, flags);
					return __result;
				} catch (Exception __e) {
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}

	public class MemoryMapFunctionNotifiedHandler {
		public Gst.Internal.MemoryMapFunction NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;
		private Gst.MemoryMapFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;

		public MemoryMapFunctionNotifiedHandler(Gst.MemoryMapFunction managed)
		{
			// Assigned first, then cleared together with NativeCallback when managed is null.
			DestroyNotify = DestroyCallback;
			managedCallback = managed;
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
			} else {
				gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
				NativeCallback = new Gst.Internal.MemoryMapFunction (delegate (IntPtr mem, nuint maxsize, Gst.MapFlags flags) {
					try {
						var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
						var __result = managedCallback (gst_mem, maxsize, flags);
						return __result;
					} catch (Exception __e) {
						GLib.UnhandledException.Raise (__e);
						throw;
					}
				});
			}
		}

		/// <summary>
		/// Invoked by native code when it no longer needs the callback; frees the GCHandle.
		/// </summary>
		void DestroyCallback (IntPtr userData)
		{
			gch.Free ();
		}
	}
}
