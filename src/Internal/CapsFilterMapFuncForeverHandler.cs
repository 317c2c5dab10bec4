using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	/// <summary>
	/// Pins the handler with a GCHandle that is never freed, so the delegate lives for the process
	/// lifetime.
	/// </summary>
	public class CapsFilterMapFuncForeverHandler
	{
		Gst.CapsFilterMapFunc managedCallback;
		GCHandle gch;
		public CapsFilterMapFunc NativeCallback;

		public CapsFilterMapFuncForeverHandler (Gst.CapsFilterMapFunc managed)
		{
			managedCallback = managed;


			// We need to ensure that the delegate stays alive at least as
			// long as the native code
			gch = GCHandle.Alloc (this);

			
			NativeCallback = (IntPtr features, IntPtr structure, IntPtr userData) => {
				try {
				// Each invocation makes fresh owned copies of both arguments.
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
