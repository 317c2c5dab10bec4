/*
 * Owns a boxed native Caps value, either adopting a pointer directly or boxed-copying a borrowed
 * one, and frees it with BoxedFree on release.
 */
using System;

namespace Gst.Internal
{
	public class CapsOwnedHandle : CapsHandle
	{
		internal CapsOwnedHandle () : base (true)
		{
		}

		public CapsOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static CapsOwnedHandle FromUnowned (IntPtr ptr)
		{
			// Copying lets the handle free its own value while the source keeps the original
			// pointer.
			return new CapsOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type)Caps.GetGType (), ptr));
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type)Caps.GetGType (), handle);
			return true;
		}
	}
}
