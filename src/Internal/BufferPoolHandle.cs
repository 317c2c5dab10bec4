using System;

namespace Gst.Internal {
	/// <summary>
	/// Wraps a GstBufferPool pointer and keeps the lifetime rules of ObjectHandle.
	/// </summary>
	public class BufferPoolHandle : ObjectHandle {

		public BufferPoolHandle (nint handle) : base(handle) {}
	}
}
