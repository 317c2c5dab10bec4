using System;

namespace Gst.Internal {
	/// <summary>
	/// Wraps a GstPadTemplate pointer and keeps the lifetime rules of ObjectHandle.
	/// </summary>
	public class PadTemplateHandle : ObjectHandle {

		public PadTemplateHandle (nint handle) : base(handle) {}
	}
}
