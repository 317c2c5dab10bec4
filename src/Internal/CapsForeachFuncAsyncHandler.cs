using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	/// <summary>
	/// One-shot variant: the GCHandle is freed after the first successful invocation.
	/// </summary>
	public class CapsForeachFuncAsyncHandler
	{
		Gst.CapsForeachFunc managedCallback;
		GCHandle gch;
		public CapsForeachFunc NativeCallback;

		public CapsForeachFuncAsyncHandler (Gst.CapsForeachFunc managed)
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
					// A second native call after this would use a handler that is no longer
					// pinned.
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
