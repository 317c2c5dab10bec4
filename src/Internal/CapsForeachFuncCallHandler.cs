using System;

namespace Gst.Internal
{
	/// <summary>
	/// Valid only while the native function that received the delegate is running.
	/// </summary>
	public class CapsForeachFuncCallHandler
	{
		Gst.CapsForeachFunc managedCallback;
		public CapsForeachFunc NativeCallback;

		public CapsForeachFuncCallHandler (Gst.CapsForeachFunc managed)
		{
			managedCallback = managed;


			// We assume that the native code only needs the delegate during
			// the call, so we don't have to take special care of its lifetime

			
			NativeCallback = (IntPtr features, IntPtr structure, IntPtr userData) => {
				try {
// Arguments are copied, so keeping them after return is allowed.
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
