/*
 * Packs a managed Caps array into one GLib-allocated block of CapsData structs laid end to end,
 * and frees that block with GLib when the handle is released.
 */
using GLib;
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	public class CapsArrayOwnedHandle : CapsArrayHandle
	{
		unsafe private CapsArrayOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		unsafe public static CapsArrayOwnedHandle Create (Gst.Caps[] data)
		{
			var typeSize = Marshal.SizeOf<CapsData> ();
			// MallocN sizes the block as element count times struct size. Only each struct's own
			// bytes are copied, so anything those structs point to is not duplicated.
			var result = (CapsData*)GLib.Functions.MallocN ((UIntPtr)data.Length, (UIntPtr)typeSize);
			CapsData* ptr = result;
			for (int i = 0; i < data.Length; i++) {
				var currentSrc = (CapsData*)data [i].Handle.DangerousGetHandle();
				System.Buffer.MemoryCopy (currentSrc, ptr, typeSize, typeSize);
				ptr++;
			}


			return new CapsArrayOwnedHandle ((IntPtr)result);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
