/*
 * Wraps a native DebugCategory array that is owned elsewhere. ToNullableArray walks the block one
 * struct at a time and copies each element into its own owned handle, so the managed results stay
 * valid after the borrowed memory goes away. This handle itself is never released.
 */
using System;
using System.Runtime.InteropServices;


namespace Gst.Internal {
	using System;
	
	public class DebugCategoryArrayUnownedHandle : DebugCategoryArrayHandle {
		private static DebugCategoryArrayUnownedHandle nullHandle;
		public static new DebugCategoryArrayUnownedHandle NullHandle { get { return nullHandle ?? (nullHandle = new DebugCategoryArrayUnownedHandle()); } }
		private int length;
	
		internal DebugCategoryArrayUnownedHandle()
			: base(false) { }
	
		public DebugCategoryArrayUnownedHandle(IntPtr ptr, int length)
			: base(false)
		{
			this.length = length;
			SetHandle(ptr);
		}
	
		public new Gst.DebugCategory[] ToArray(int length) {
			// Behaves like ToNullableArray, except that an invalid handle raises an exception
			// instead of returning null.
			return ToNullableArray(length) ?? throw new System.InvalidOperationException("Handle is invalid");
		}
	
		public new Gst.DebugCategory[] ToNullableArray(int length) {
			if (IsInvalid) return null;
			Gst.DebugCategory[] ret = new Gst.DebugCategory[length];
			var current = handle;
			for (int i = 0; i < length; i++) {
				DebugCategoryOwnedHandle ownedHandle = new DebugCategoryUnownedHandle(current).Copy();
				ret[i] = new Gst.DebugCategory(ownedHandle);
				// The stride is the marshalled struct size, so element 3 starts at handle + 3 *
				// size.
				current += Marshal.SizeOf<DebugCategoryData>();
			}
			return ret;
		}
	
		protected override bool ReleaseHandle()
		{
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}
}
