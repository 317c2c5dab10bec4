/*
 * Wraps a managed callback for a single native invocation. A GCHandle keeps the wrapper reachable
 * until the callback has run once, and after that it is freed.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	public class DebugFuncPtrAsyncHandler {
		Gst.DebugFuncPtr managedCallback;
		GCHandle gch;
		public DebugFuncPtr NativeCallback;
		public DebugFuncPtrAsyncHandler(Gst.DebugFuncPtr managed) {
			managedCallback = managed;
			gch = GCHandle.Alloc(this);
			NativeCallback = new DebugFuncPtr(() => {
				try {
					managedCallback();
					gch.Free();
				} catch (Exception e) {
					// Exceptions go to GLib's unhandled-exception hook first and are then
					// rethrown.
					GLib.UnhandledException.Raise(e);
					throw;
				}
			});
		}
	}
}
