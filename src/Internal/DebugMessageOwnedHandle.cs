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
	
		bool borrowed;
	
		/// <summary>
		/// The message cannot be copied; the handle borrows it for the length of a log call and
		/// releasing it does nothing.
		/// </summary>
		public static DebugMessageOwnedHandle FromUnowned(IntPtr ptr)
		{
			return new DebugMessageOwnedHandle(ptr) { borrowed = true };
		}
	
		protected override bool ReleaseHandle()
		{
			if (borrowed)
				return true;
			throw new System.NotSupportedException("DebugMessage can not be freed");
		}
	}
}
