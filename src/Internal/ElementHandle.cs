using System;

namespace Gst.Internal {
	/// <summary>
	/// Wraps a GstElement pointer and keeps the lifetime rules of ObjectHandle.
	/// </summary>
	public class ElementHandle : ObjectHandle {

		public ElementHandle (nint handle) : base(handle) {}
	}
}
