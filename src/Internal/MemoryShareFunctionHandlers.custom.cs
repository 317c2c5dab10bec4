/*
 * Adapts a managed Gst.MemoryShareFunction to its native delegate so native code can ask managed
 * code to share a region of a memory. Each callback wraps mem in Gst.Memory over a boxed copy and
 * passes offset and size through as raw IntPtr values. It returns to native code the pointer taken
 * from UnownedCopy of the resulting Memory's handle. The four classes differ only in GCHandle
 * lifetime: released after the first call, never taken, never released, or released on
 * DestroyNotify.
 */
using System;

namespace Gst.Internal {
	public class MemoryShareFunctionAsyncHandler {
		private Gst.MemoryShareFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;
		public Gst.Internal.MemoryShareFunction NativeCallback;

		public MemoryShareFunctionAsyncHandler(Gst.MemoryShareFunction managed)
		{
			managedCallback = managed;
			// Keeps the handler reachable so the delegate given to native code is not collected.
			gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new Gst.Internal.MemoryShareFunction (delegate (IntPtr mem, IntPtr offset, IntPtr size) {
				try {
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					var __result = managedCallback (gst_mem, offset, size);
					// Released after the managed callback has returned but before its result is
					// converted.
					gch.Free ();
					// Native code gets a raw pointer, not a handle; the result's handle goes
					// through UnownedCopy before DangerousGetHandle.
					return __result.Handle.UnownedCopy().DangerousGetHandle ();
				} catch (Exception __e) {
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}

	public class MemoryShareFunctionCallHandler {
		private Gst.MemoryShareFunction managedCallback;
		/// <summary>
		/// No GCHandle, so the caller must keep this handler alive while native code can use it.
		/// </summary>
		public Gst.Internal.MemoryShareFunction NativeCallback;

		public MemoryShareFunctionCallHandler(Gst.MemoryShareFunction managed)
		{
			managedCallback = managed;
			NativeCallback = new Gst.Internal.MemoryShareFunction (delegate (IntPtr mem, IntPtr offset, IntPtr size) {
				try {
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					var __result = managedCallback (gst_mem, offset, size);
					return __result.Handle.UnownedCopy().DangerousGetHandle ();
				} catch (Exception __e) {
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}

	public class MemoryShareFunctionForeverHandler {
		private Gst.MemoryShareFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;
		public Gst.Internal.MemoryShareFunction NativeCallback;

		public MemoryShareFunctionForeverHandler(Gst.MemoryShareFunction managed)
		{
			managedCallback = managed;
			// Never released, for a callback native code may call at any time.
			gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new Gst.Internal.MemoryShareFunction (delegate (IntPtr mem, IntPtr offset, IntPtr size) {
				try {
					var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
					var __result = managedCallback (gst_mem, offset, size);
					return __result.Handle.UnownedCopy().DangerousGetHandle ();
				} catch (Exception __e) {
					GLib.UnhandledException.Raise (__e);
					throw;
				}
			});
		}
	}
	
	public class MemoryShareFunctionNotifiedHandler {
		public Gst.Internal.MemoryShareFunction NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;
		private Gst.MemoryShareFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;

		public MemoryShareFunctionNotifiedHandler(Gst.MemoryShareFunction managed)
		{
			// Cleared again with NativeCallback when managed is null, so native code is handed two
			// null pointers.
			DestroyNotify = DestroyCallback;
			managedCallback = managed;
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
			} else {
				gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
				NativeCallback = new Gst.Internal.MemoryShareFunction (delegate (IntPtr mem, IntPtr offset, IntPtr size) {
					try {
						var gst_mem = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem));
						var __result = managedCallback (gst_mem, offset, size);
						return __result.Handle.UnownedCopy().DangerousGetHandle ();
					} catch (Exception __e) {
						GLib.UnhandledException.Raise (__e);
						throw;
					}
				});
			}
		}

		/// <summary>
		/// Frees the GCHandle when native code signals it is finished; userData is not used.
		/// </summary>
		void DestroyCallback (IntPtr userData)
		{
			gch.Free ();
		}
	}
}
