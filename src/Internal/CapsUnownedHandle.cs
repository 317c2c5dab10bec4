/*
 * Borrows a native Caps pointer without owning it. NullHandle supplies a lazily created shared
 * empty handle, and release always throws.
 */
using System;

namespace Gst.Internal
{
	public class CapsUnownedHandle : CapsHandle
	{

		static CapsUnownedHandle nullHandle;
		public static CapsUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new CapsUnownedHandle ());
			}
		}

		internal CapsUnownedHandle () : base (false)
		{
		}

		public CapsUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
