using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	/// <summary>
	/// Pins the handler permanently; the GCHandle is never freed.
	/// </summary>
	public class CapsMapFuncForeverHandler
	{
		Gst.CapsMapFunc managedCallback;
		GCHandle gch;
		public CapsMapFunc NativeCallback;

		public CapsMapFuncForeverHandler (Gst.CapsMapFunc managed)
		{
			managedCallback = managed;


			// We need to ensure that the delegate stays alive at least as
			// long as the native code
			gch = GCHandle.Alloc (this);

			
			NativeCallback = (IntPtr features, IntPtr structure, IntPtr userData) => {
				try {
				// Both arguments are copied fresh on every invocation.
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
