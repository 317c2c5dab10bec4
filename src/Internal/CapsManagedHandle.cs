using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	/// <summary>
	/// Caps allocated from managed code with the GLib allocator, and released with it.
	/// </summary>
	public class CapsManagedHandle : CapsOwnedHandle
	{
		private CapsManagedHandle (IntPtr handle) : base (handle)
		{
		}

		public static CapsManagedHandle Create ()
		{
			// Memory comes from the GLib allocator and is zero-initialised from a default
			// CapsData.
			IntPtr ptr = GLib.Functions.Malloc ((UIntPtr)Marshal.SizeOf<CapsData> ());
			Marshal.StructureToPtr (new CapsData (), ptr, false);

			return new CapsManagedHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
