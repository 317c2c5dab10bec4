/*
 * Copies the ChildProxyInterfaceData of each managed element into one contiguous GLib-allocated
 * block and frees that block with GLib on release.
 */
using GLib;
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	public class ChildProxyInterfaceArrayOwnedHandle : ChildProxyInterfaceArrayHandle
	{
		unsafe private ChildProxyInterfaceArrayOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		unsafe public static ChildProxyInterfaceArrayOwnedHandle Create (Gst.ChildProxyInterface[] data)
		{
			var typeSize = Marshal.SizeOf<ChildProxyInterfaceData> ();
			// The block holds Length structs of typeSize bytes each. Each element's struct bytes
			// are copied in order, one per step.
			var result = (ChildProxyInterfaceData*)GLib.Functions.MallocN ((UIntPtr)data.Length, (UIntPtr)typeSize);
			ChildProxyInterfaceData* ptr = result;
			for (int i = 0; i < data.Length; i++) {
				var currentSrc = (ChildProxyInterfaceData*)data [i].Handle.DangerousGetHandle();
				System.Buffer.MemoryCopy (currentSrc, ptr, typeSize, typeSize);
				ptr++;
			}


			return new ChildProxyInterfaceArrayOwnedHandle ((IntPtr)result);
		}

		protected override bool ReleaseHandle ()
		{
			// Only the block is freed, and the source elements keep their own handles.
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
