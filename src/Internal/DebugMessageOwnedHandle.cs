using System;
 using GLib; 

namespace Gst.Internal {
	using System;
	
	/// <summary>
	/// The message always belongs to the debug system. Although this handle claims ownership,
	/// releasing it throws because no native free exists for it.
	/// </summary>
	public class DebugMessageOwnedHandle : DebugMessageHandle {
	
		internal DebugMessageOwnedHandle()
			: base(true) { }
	
		public DebugMessageOwnedHandle(IntPtr ptr)
			: base(true)
		{
			SetHandle(ptr);
		}
	
		protected override bool ReleaseHandle()
		{
			throw new System.NotSupportedException("DebugMessage can not be freed");
		}
	}
}
