using System;

namespace Gst.Internal
{
	/// <summary>
	/// Relies on the caller keeping the delegate alive during the native call.
	/// </summary>
	public class CapsMapFuncCallHandler
	{
		Gst.CapsMapFunc managedCallback;
		public CapsMapFunc NativeCallback;

		public CapsMapFuncCallHandler (Gst.CapsMapFunc managed)
		{
			managedCallback = managed;


			// We assume that the native code only needs the delegate during
			// the call, so we don't have to take special care of its lifetime

			
			NativeCallback = (IntPtr features, IntPtr structure, IntPtr userData) => {
				try {
// Copies let the callback keep the wrappers after returning.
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
