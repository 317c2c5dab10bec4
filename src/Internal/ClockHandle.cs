using System;

namespace Gst.Internal {
	/// <summary>
	/// Wraps a GstClock pointer and keeps the lifetime rules of ObjectHandle.
	/// </summary>
	public class ClockHandle : ObjectHandle {

		public ClockHandle (nint handle) : base(handle) {}
	}
}
