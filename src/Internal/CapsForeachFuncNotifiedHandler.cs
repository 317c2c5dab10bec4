/*
 * Adapts a managed CapsForeachFunc into a native callback plus a DestroyNotify. The GCHandle keeps
 * this handler and its delegates alive until native code calls the notify, which frees the
 * GCHandle.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	public class CapsForeachFuncNotifiedHandler
	{
		private GCHandle gch;
		public CapsForeachFunc NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;

		Gst.CapsForeachFunc managedCallback;

		public CapsForeachFuncNotifiedHandler (Gst.CapsForeachFunc managed)
		{
			DestroyNotify = DestroyCallback;

			managedCallback = managed;
			// With a null callback, both delegates come back null and no GCHandle is allocated, so
			// nothing needs freeing later.
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
				return;
			}
			gch = GCHandle.Alloc (this);

			
			NativeCallback = (IntPtr features, IntPtr structure, IntPtr userData) => {
				try {
				// Boxed copies give the managed wrappers memory of their own, separate from the
				// native arguments. Exceptions are reported through UnhandledException and then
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
			// Once this runs, nothing pins the handler, so it must not be invoked again.
			gch.Free ();
		}
	}
}
