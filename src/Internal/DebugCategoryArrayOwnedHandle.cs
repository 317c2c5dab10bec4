/*
 * Packs managed DebugCategory values into one contiguous GLib-allocated native array that this
 * handle owns. Create copies each element's struct bytes into consecutive slots in order, and
 * ReleaseHandle frees the whole block with GLib's free.
 */
using System;
using System.Runtime.InteropServices;


namespace Gst.Internal {
	using System;
	
	public class DebugCategoryArrayOwnedHandle : DebugCategoryArrayHandle {
	
		private DebugCategoryArrayOwnedHandle(IntPtr ptr)
			: base(true)
		{
			SetHandle(ptr);
		}
	
		public static new unsafe DebugCategoryArrayOwnedHandle Create(Gst.DebugCategory[] data) {
			int size = Marshal.SizeOf<DebugCategoryData>();
			DebugCategoryData* ptr = (DebugCategoryData*) GLib.Functions.MallocN((nuint)data.Length, (nuint)size);
			DebugCategoryData* currentLocation = ptr;
			for (int i = 0; i < data.Length; i++) {
				DebugCategoryData* source = (DebugCategoryData*) data[i].Handle.DangerousGetHandle();
				// Only the struct's own bytes are copied, so any memory the struct points to is
				// shared with the source element rather than duplicated.
				System.Buffer.MemoryCopy(source, currentLocation, size, size);
				currentLocation++;
			}
			return new DebugCategoryArrayOwnedHandle((IntPtr) ptr);
		}
	
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}
}
