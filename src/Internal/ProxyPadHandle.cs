using System;

namespace Gst.Internal {
	/// <summary>
	/// Wraps a GstProxyPad pointer and keeps the lifetime rules of PadHandle.
	/// </summary>
	public class ProxyPadHandle : PadHandle {

		public ProxyPadHandle (nint handle) : base(handle) {}
	}
}
