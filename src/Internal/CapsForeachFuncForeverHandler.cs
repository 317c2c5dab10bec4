using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	/// <summary>
	/// Never released; every instance stays pinned for good.
	/// </summary>
	public class CapsForeachFuncForeverHandler
	{
		Gst.CapsForeachFunc managedCallback;
		GCHandle gch;
		public CapsForeachFunc NativeCallback;

		public CapsForeachFuncForeverHandler (Gst.CapsForeachFunc managed)
		{
			managedCallback = managed;


			// We need to ensure that the delegate stays alive at least as
			// long as the native code
			gch = GCHandle.Alloc (this);

			
			NativeCallback = (IntPtr features, IntPtr structure, IntPtr userData) => {
				try {
				// Copies are made per call, so native pointers may be reused between calls.
				var features_managed = new Gst.CapsFeatures (CapsFeaturesOwnedHandle.FromUnowned(features));
				var structure_managed = new Gst.Structure (StructureOwnedHandle.FromUnowned(structure));
				return managedCallback (features_managed, structure_managed);
				} catch (Exception e) {
					GLib.UnhandledException.Raise(e);
					throw;
				}
			};
		}
	}
}
