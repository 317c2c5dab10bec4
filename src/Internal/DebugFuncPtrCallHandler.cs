/*
 * Wraps a managed callback for a synchronous native call, reporting exceptions to GLib's
 * unhandled-exception hook before rethrowing. Nothing here keeps the wrapper alive, so the caller
 * must hold it for the duration of the call.
 */
using System;

namespace Gst.Internal {
	public class DebugFuncPtrCallHandler {
		Gst.DebugFuncPtr managedCallback;
		public DebugFuncPtr NativeCallback;
		public DebugFuncPtrCallHandler(Gst.DebugFuncPtr managed) {
			managedCallback = managed;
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
