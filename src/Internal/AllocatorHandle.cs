using System;

namespace Gst.Internal {
	/// <summary>
	/// Wraps a GstAllocator pointer and keeps the lifetime rules of ObjectHandle.
	/// </summary>
	public class AllocatorHandle : ObjectHandle {

		public AllocatorHandle (nint handle) : base(handle) {}
	}
}
