/*
 * Owns one GLib-allocated DebugCategory struct. Create allocates it and fills it with a default
 * value, CopyTo writes its contents into memory the caller supplies, UnownedCopy duplicates it
 * into fresh memory, and ReleaseHandle frees it with GLib's free.
 */
using System;
using System.Runtime.InteropServices;


namespace Gst.Internal {
	using System;
	
	public class DebugCategoryOwnedHandle : DebugCategoryHandle {
	
		internal DebugCategoryOwnedHandle()
			: base(true) { }
	
		public DebugCategoryOwnedHandle(IntPtr ptr)
			: base(true)
		{
			SetHandle(ptr);
		}
	
		public static new DebugCategoryOwnedHandle Create() {
			IntPtr ptr = GLib.Functions.Malloc((nuint) Marshal.SizeOf<DebugCategoryData>());
			// Writing a default struct clears the bytes that GLib's malloc leaves uninitialized.
			Marshal.StructureToPtr(new DebugCategoryData(), ptr, false);
			return new DebugCategoryOwnedHandle(ptr);
		}
	
		public void CopyTo(IntPtr ptr) {
			Marshal.StructureToPtr(Marshal.PtrToStructure<DebugCategoryData>(handle), ptr, false);
		}
	
		public new DebugCategoryUnownedHandle UnownedCopy() {
			return new DebugCategoryUnownedHandle(GLib.Functions.Memdup2(handle, (nuint) System.Runtime.InteropServices.Marshal.SizeOf<DebugCategoryData>()));
		}
	
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
