/*
 * Borrows a DebugMessage pointer owned by native code and never frees it from here. NullHandle
 * lazily creates one shared empty instance and caches it for callers that need an invalid handle.
 */
using System;
 using GLib; 

namespace Gst.Internal {
	using System;
	
	public class DebugMessageUnownedHandle : DebugMessageHandle {
		private static DebugMessageUnownedHandle nullHandle;
		public static new DebugMessageUnownedHandle NullHandle { get { return nullHandle ?? (nullHandle = new DebugMessageUnownedHandle()); } }
	
		internal DebugMessageUnownedHandle()
			: base(false) { }
	
		public DebugMessageUnownedHandle(IntPtr ptr)
			: base(false)
		{
			SetHandle(ptr);
		}
	
		protected override bool ReleaseHandle()
		{
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}
}
