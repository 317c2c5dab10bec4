using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	/// <summary>
	/// For callbacks invoked once: the handler pins itself until the single call completes.
	/// </summary>
	public class CapsFilterMapFuncAsyncHandler
	{
		Gst.CapsFilterMapFunc managedCallback;
		GCHandle gch;
		public CapsFilterMapFunc NativeCallback;

		public CapsFilterMapFuncAsyncHandler (Gst.CapsFilterMapFunc managed)
		{
			managedCallback = managed;


			// We need to ensure that the delegate stays alive as long as the
			// native code doesn't need it anymore
			gch = GCHandle.Alloc (this);

			
			NativeCallback = (IntPtr features, IntPtr structure, IntPtr userData) => {
				try {
// Both arguments are boxed-copied, so the managed wrappers stay valid after native code reuses its
// pointers.
var features_managed = new Gst.CapsFeatures (CapsFeaturesOwnedHandle.FromUnowned(features));
var structure_managed = new Gst.Structure (StructureOwnedHandle.FromUnowned(structure));
					var __result = managedCallback (features_managed, structure_managed);
					// Freed only after a successful call; if the callback throws, the handle stays
					// allocated.
					gch.Free ();
					return __result;
				} catch (Exception e) {
					GLib.UnhandledException.Raise(e);
					// Rethrows after reporting so the exception is not silently lost.
					throw;
				}
			};
		}
	}
}
