/*
 * Wraps a native CustomMeta array that is owned elsewhere. ToNullableArray walks the block one
 * struct at a time and copies each element into its own owned handle, so the managed results stay
 * valid after the borrowed memory goes away. This handle itself is never released.
 */
using System;
using System.Runtime.InteropServices;


namespace Gst.Internal {
	using System;
	
	public class CustomMetaArrayUnownedHandle : CustomMetaArrayHandle {
		private static CustomMetaArrayUnownedHandle nullHandle;
		public static new CustomMetaArrayUnownedHandle NullHandle { get { return nullHandle ?? (nullHandle = new CustomMetaArrayUnownedHandle()); } }
		private int length;
	
		internal CustomMetaArrayUnownedHandle()
			: base(false) { }
	
		public CustomMetaArrayUnownedHandle(IntPtr ptr, int length)
			: base(false)
		{
			this.length = length;
			SetHandle(ptr);
		}
	
		public new Gst.CustomMeta[] ToArray(int length) {
			// Behaves like ToNullableArray, except that an invalid handle raises an exception
			// instead of returning null.
			return ToNullableArray(length) ?? throw new System.InvalidOperationException("Handle is invalid");
		}
	
		public new Gst.CustomMeta[] ToNullableArray(int length) {
			if (IsInvalid) return null;
			Gst.CustomMeta[] ret = new Gst.CustomMeta[length];
			var current = handle;
			for (int i = 0; i < length; i++) {
				CustomMetaOwnedHandle ownedHandle = new CustomMetaUnownedHandle(current).Copy();
				ret[i] = new Gst.CustomMeta(ownedHandle);
				// The stride is the marshalled struct size, so element 2 starts at handle + 2 *
				// size.
				current += Marshal.SizeOf<CustomMetaData>();
			}
			return ret;
		}
	
		protected override bool ReleaseHandle()
		{
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}
}
