using System;

namespace Gst.Internal
{
	/// <summary>
	/// For callbacks used only during the native call, so the caller's own reference keeps the
	/// delegate alive.
	/// </summary>
	public class CapsFilterMapFuncCallHandler
	{
		Gst.CapsFilterMapFunc managedCallback;
		public CapsFilterMapFunc NativeCallback;

		public CapsFilterMapFuncCallHandler (Gst.CapsFilterMapFunc managed)
		{
			managedCallback = managed;


			// We assume that the native code only needs the delegate during
			// the call, so we don't have to take special care of its lifetime

			
			NativeCallback = (IntPtr features, IntPtr structure, IntPtr userData) => {
				try {
// Copies arguments so the managed objects outlive the native call.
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
