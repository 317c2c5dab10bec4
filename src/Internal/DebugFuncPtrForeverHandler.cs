/*
 * Wraps a managed callback that native code may call any number of times. The GCHandle is never
 * freed, so this wrapper and its delegate stay reachable for the rest of the process.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	public class DebugFuncPtrForeverHandler {
		Gst.DebugFuncPtr managedCallback;
		GCHandle gch;
		public DebugFuncPtr NativeCallback;
		public DebugFuncPtrForeverHandler(Gst.DebugFuncPtr managed) {
			managedCallback = managed;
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
	}
}
