/*
 * Borrows a DebugCategory struct owned elsewhere. Copy duplicates its bytes into new GLib memory
 * wrapped in an owned handle, which lets callers keep the value after the borrow ends.
 */
using System;
using System.Runtime.InteropServices;


namespace Gst.Internal {
	using System;
	
	public class DebugCategoryUnownedHandle : DebugCategoryHandle {
		private static DebugCategoryUnownedHandle nullHandle;
		public static new DebugCategoryUnownedHandle NullHandle { get { return nullHandle ?? (nullHandle = new DebugCategoryUnownedHandle()); } }
	
		internal DebugCategoryUnownedHandle()
			: base(false) { }
	
		public DebugCategoryUnownedHandle(IntPtr ptr)
			: base(false)
		{
			SetHandle(ptr);
		}
	
		public new DebugCategoryOwnedHandle Copy() {
			return new DebugCategoryOwnedHandle(GLib.Functions.Memdup2(handle, (nuint) System.Runtime.InteropServices.Marshal.SizeOf<DebugCategoryData>()));
		}
	
		protected override bool ReleaseHandle()
		{
			// The handle is constructed with ownsHandle false, so the runtime does not call this;
			// it throws to flag any direct release.
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}
}
