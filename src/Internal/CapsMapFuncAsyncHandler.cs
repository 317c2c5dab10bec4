using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	/// <summary>
	/// One-shot map callback handler; the pin is released after the first successful call.
	/// </summary>
	public class CapsMapFuncAsyncHandler
	{
		Gst.CapsMapFunc managedCallback;
		GCHandle gch;
		public CapsMapFunc NativeCallback;

		public CapsMapFuncAsyncHandler (Gst.CapsMapFunc managed)
		{
			managedCallback = managed;


			// We need to ensure that the delegate stays alive as long as the
			// native code doesn't need it anymore
			gch = GCHandle.Alloc (this);

			
			NativeCallback = (IntPtr features, IntPtr structure, IntPtr userData) => {
				try {
var features_managed = new Gst.CapsFeatures (CapsFeaturesOwnedHandle.FromUnowned(features));
var structure_managed = new Gst.Structure (StructureOwnedHandle.FromUnowned(structure));
					var __result = managedCallback (features_managed, structure_managed);
					// Skipped when the callback throws, leaving the handler pinned.
					gch.Free ();
					return __result;
				} catch (Exception e) {
					GLib.UnhandledException.Raise(e);
					throw;
				}
			};
		}
	}
}
