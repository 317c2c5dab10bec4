using System;

namespace Gst.Internal {
	/// <summary>
	/// Wraps a GstPluginFeature pointer and keeps the lifetime rules of ObjectHandle.
	/// </summary>
	public class PluginFeatureHandle : ObjectHandle {

		public PluginFeatureHandle (nint handle) : base(handle) {}
	}
}
