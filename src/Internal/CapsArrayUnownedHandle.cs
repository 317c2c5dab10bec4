/*
 * Wraps a native run of CapsData structs that this handle does not own, and turns them into
 * managed Caps that each hold their own copy.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	public class CapsArrayUnownedHandle : CapsArrayHandle
	{

		static CapsArrayUnownedHandle nullHandle;
		private int length;
		public static CapsArrayUnownedHandle NullHandle {
			get {
				// The shared invalid handle is created on first use and reused after that.
				return nullHandle ?? (nullHandle = new CapsArrayUnownedHandle ());
			}
		}

		internal CapsArrayUnownedHandle () : base (false)
		{
		}

		public CapsArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public Gst.Caps[] ToArray(int length)
		{
			// This turns the invalid-handle case into an InvalidOperationException, where
			// ToNullableArray would return null.
			return ToNullableArray (length) ?? throw new InvalidOperationException("Handle is invalid");
		}

		public Gst.Caps[] ToNullableArray(int length)
		{
			if (IsInvalid)
				return null;

			var __result = new Gst.Caps[length];
			var ptr = handle;
			// The loop is driven by the length argument, not the stored field. Element i is read
			// at handle plus i times the CapsData size.
			for (int i = 0; i < length; i++) {
				var ownedHandle = new CapsUnownedHandle (ptr).OwnedCopy();
				__result [i] = new Gst.Caps(ownedHandle);
				ptr += Marshal.SizeOf<CapsData> ();
				}

			return __result;
		}

		protected override bool ReleaseHandle ()
		{
			// The memory belongs to someone else, so reaching release on this handle is treated as
			// an error.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
