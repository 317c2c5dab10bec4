/*
 * Owns a GLib-allocated ChildProxyInterfaceData struct. It can create a zeroed one, write its
 * contents to another address, or hand out a duplicate, and it frees its memory with GLib.
 */
using GLib;
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	public class ChildProxyInterfaceOwnedHandle : ChildProxyInterfaceHandle
	{
		internal ChildProxyInterfaceOwnedHandle () : base (true)
		{
		}

		public ChildProxyInterfaceOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static ChildProxyInterfaceOwnedHandle Create ()
		{
			IntPtr ptr = GLib.Functions.Malloc ((UIntPtr)Marshal.SizeOf<ChildProxyInterfaceData> ());
			// Marshalling a default struct fills the fresh allocation. With false, the target is
			// treated as holding no old fields to release.
			Marshal.StructureToPtr (new ChildProxyInterfaceData (), ptr, false);

			return new ChildProxyInterfaceOwnedHandle (ptr);
		}

		public void CopyTo (IntPtr ptr)
		{
			// The struct is read into managed form and then written to ptr, which must have room
			// for one ChildProxyInterfaceData.
			var result = Marshal.PtrToStructure<ChildProxyInterfaceData> (handle);
			Marshal.StructureToPtr (result, ptr, false);
		}

		public ChildProxyInterfaceUnownedHandle UnownedCopy ()
		{
			var size = Marshal.SizeOf<ChildProxyInterfaceData> ();
			// The duplicate goes into an unowned handle, which throws on release rather than
			// freeing it.
			return new ChildProxyInterfaceUnownedHandle (GLib.Functions.Memdup2 (handle, (UIntPtr)size));
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
