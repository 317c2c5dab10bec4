/*
 * Wraps a managed CapsMapFunc as a native callback. A GCHandle on this object keeps its delegates
 * reachable until the native side invokes DestroyNotify, which releases that GCHandle.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	public class CapsMapFuncNotifiedHandler
	{
		private GCHandle gch;
		public CapsMapFunc NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;

		Gst.CapsMapFunc managedCallback;

		public CapsMapFuncNotifiedHandler (Gst.CapsMapFunc managed)
		{
			DestroyNotify = DestroyCallback;

			managedCallback = managed;
			// A null managed callback leaves NativeCallback and DestroyNotify null and allocates
			// no GCHandle.
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}
			gch = GCHandle.Alloc (this);

			
			NativeCallback = (IntPtr features, IntPtr structure, IntPtr userData) => {
				try {
				// The features and structure are boxed-copied before wrapping, so the managed
				// objects free their own copies. Errors are raised through UnhandledException and
				// rethrown.
				var features_managed = new Gst.CapsFeatures (CapsFeaturesOwnedHandle.FromUnowned(features));
				var structure_managed = new Gst.Structure (StructureOwnedHandle.FromUnowned(structure));
				return managedCallback (features_managed, structure_managed);
				} catch (Exception e) {
					GLib.UnhandledException.Raise(e);
					throw;
				}
			};
		}

		private void DestroyCallback (IntPtr userData)
		{
			// Frees the GCHandle taken in the constructor, after which the handler can be
			// collected.
			gch.Free ();
		}
	}
}
