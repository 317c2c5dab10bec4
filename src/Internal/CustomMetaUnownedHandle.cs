/*
 * Borrows a CustomMeta struct owned elsewhere. Copy duplicates its bytes into new GLib memory
 * wrapped in an owned handle, which lets callers keep the value after the borrow ends.
 */
using System;
using System.Runtime.InteropServices;


namespace Gst.Internal {
	using System;
	
	public class CustomMetaUnownedHandle : CustomMetaHandle {
		private static CustomMetaUnownedHandle nullHandle;
		public static new CustomMetaUnownedHandle NullHandle { get { return nullHandle ?? (nullHandle = new CustomMetaUnownedHandle()); } }
	
		internal CustomMetaUnownedHandle()
			: base(false) { }
	
		public CustomMetaUnownedHandle(IntPtr ptr)
			: base(false)
		{
			SetHandle(ptr);
		}
	
		public new CustomMetaOwnedHandle Copy() {
			return new CustomMetaOwnedHandle(GLib.Functions.Memdup2(handle, (nuint) System.Runtime.InteropServices.Marshal.SizeOf<CustomMetaData>()));
		}
	
		protected override bool ReleaseHandle()
		{
			// The handle is constructed with ownsHandle false, so the runtime does not call this;
			// it throws to flag any direct release.
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}
}
