/*
 * Wraps a managed callback whose lifetime is ended by native code calling DestroyNotify. The
 * GCHandle keeps this wrapper reachable until DestroyCallback frees it.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	public class DebugFuncPtrNotifiedHandler {
		public DebugFuncPtr NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;
		Gst.DebugFuncPtr managedCallback;
		GCHandle gch;
		public DebugFuncPtrNotifiedHandler (Gst.DebugFuncPtr managed) {
			DestroyNotify = DestroyCallback;
			managedCallback = managed;
			// With no callback, no GCHandle is allocated, so DestroyNotify is cleared as well;
			// calling it would otherwise free a handle that was never allocated.
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}
			gch = GCHandle.Alloc(this);
			NativeCallback = new DebugFuncPtr(() => {
				try {
					managedCallback();
				} catch (Exception e) {
					GLib.UnhandledException.Raise(e);
					throw;
				}
			});
		}
		void DestroyCallback (IntPtr userData) {
			gch.Free ();
		}
	}
}
