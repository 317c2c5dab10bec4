using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	/// <summary>
	/// Caps allocated from managed code but released through the same boxed free as owned handles.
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
			// Frees as a boxed caps even though the memory came from Malloc.
			GObject.Internal.Functions.BoxedFree ((GObject.Type)Caps.GetGType (), handle);
			return true;
		}
	}
}
