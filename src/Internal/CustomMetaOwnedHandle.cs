/*
 * Owns one GLib-allocated CustomMeta struct. Create allocates it and fills it with a default
 * value, CopyTo writes its contents into memory the caller supplies, UnownedCopy duplicates it
 * into fresh memory, and ReleaseHandle frees it with GLib's free.
 */
using System;
using System.Runtime.InteropServices;


namespace Gst.Internal {
	using System;
	
	public class CustomMetaOwnedHandle : CustomMetaHandle {
	
		internal CustomMetaOwnedHandle()
			: base(true) { }
	
		public CustomMetaOwnedHandle(IntPtr ptr)
			: base(true)
		{
			SetHandle(ptr);
		}
	
		public static new CustomMetaOwnedHandle Create() {
			IntPtr ptr = GLib.Functions.Malloc((nuint) Marshal.SizeOf<CustomMetaData>());
			// Writing a default struct clears the bytes that GLib's malloc leaves uninitialized.
			Marshal.StructureToPtr(new CustomMetaData(), ptr, false);
			return new CustomMetaOwnedHandle(ptr);
		}
	
		public void CopyTo(IntPtr ptr) {
			Marshal.StructureToPtr(Marshal.PtrToStructure<CustomMetaData>(handle), ptr, false);
		}
	
		public new CustomMetaUnownedHandle UnownedCopy() {
			return new CustomMetaUnownedHandle(GLib.Functions.Memdup2(handle, (nuint) System.Runtime.InteropServices.Marshal.SizeOf<CustomMetaData>()));
		}
	
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
