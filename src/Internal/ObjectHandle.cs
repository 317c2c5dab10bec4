/*
 * GstObject pointer handle keeping InitiallyUnownedHandle's lifetime handling unchanged.
 */
namespace Gst.Internal {
	using System;

	public class ObjectHandle : GObject.Internal.InitiallyUnownedHandle {
		public ObjectHandle (IntPtr handle) : base (handle) {}
	}
}
