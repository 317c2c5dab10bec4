using System;

namespace Gst.Internal {
	/// <summary>
	/// Wraps a GstPlugin pointer and keeps the lifetime rules of ObjectHandle.
	/// </summary>
	public class PluginHandle : ObjectHandle {

		public PluginHandle (nint handle) : base(handle) {}
	}
}
