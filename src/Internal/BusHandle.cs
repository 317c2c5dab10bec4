using System;

namespace Gst.Internal {
	/// <summary>
	/// Wraps a GstBus pointer and keeps the lifetime rules of ObjectHandle.
	/// </summary>
	public class BusHandle : ObjectHandle {

		public BusHandle (nint handle) : base(handle) {}
	}
}
