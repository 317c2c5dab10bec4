/*
 * Borrows a ChildProxyInterfaceData pointer, and Copy turns it into an owned duplicate that GLib
 * frees. NullHandle is a lazily created shared empty handle.
 */
using GLib;
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	public class ChildProxyInterfaceUnownedHandle : ChildProxyInterfaceHandle
	{

		static ChildProxyInterfaceUnownedHandle nullHandle;
		public static ChildProxyInterfaceUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new ChildProxyInterfaceUnownedHandle ());
			}
		}

		internal ChildProxyInterfaceUnownedHandle () : base (false)
		{
		}

		public ChildProxyInterfaceUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		public ChildProxyInterfaceOwnedHandle Copy ()
		{
			var size = Marshal.SizeOf<ChildProxyInterfaceData> ();
			// Memdup2 copies exactly one struct's bytes, and the owned handle frees that copy with
			// GLib on release.
			return new ChildProxyInterfaceOwnedHandle (GLib.Functions.Memdup2 (handle, (UIntPtr)size));
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
