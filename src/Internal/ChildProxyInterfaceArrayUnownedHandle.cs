/*
 * Reads a native run of ChildProxyInterfaceData that it does not own, and builds managed
 * ChildProxyInterface objects that each own a duplicated struct.
 */
using GLib;
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	public class ChildProxyInterfaceArrayUnownedHandle : ChildProxyInterfaceArrayHandle
	{

		static ChildProxyInterfaceArrayUnownedHandle nullHandle;
		private int length;
		public static ChildProxyInterfaceArrayUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new ChildProxyInterfaceArrayUnownedHandle ());
			}
		}

		internal ChildProxyInterfaceArrayUnownedHandle () : base (false)
		{
		}

		public ChildProxyInterfaceArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public Gst.ChildProxyInterface[] ToArray(int length)
		{
			// An invalid handle becomes an InvalidOperationException here, while ToNullableArray
			// returns null for it.
			return ToNullableArray (length) ?? throw new InvalidOperationException("Handle is invalid");
		}

		public Gst.ChildProxyInterface[] ToNullableArray(int length)
		{
			if (IsInvalid)
				return null;

			var __result = new Gst.ChildProxyInterface[length];
			var ptr = handle;
			// The length argument, not the stored field, bounds the loop. Each step wraps the
			// current address, duplicates its struct with Copy into owned memory, then advances by
			// one struct size.
			for (int i = 0; i < length; i++) {
				var ownedHandle = new ChildProxyInterfaceUnownedHandle (ptr).Copy();
				__result [i] = new Gst.ChildProxyInterface(ownedHandle);
				ptr += Marshal.SizeOf<ChildProxyInterfaceData> ();
				}

			return __result;
		}

		protected override bool ReleaseHandle ()
		{
			// Freeing memory owned elsewhere is treated as an error, so release throws.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
