/*
 * Borrows a CapsFeatures pointer without owning it. NullHandle gives one shared empty instance,
 * and release throws because the memory is owned elsewhere.
 */
using System;

namespace Gst.Internal
{
	public class CapsFeaturesUnownedHandle : CapsFeaturesHandle
	{

		static CapsFeaturesUnownedHandle nullHandle;
		public static CapsFeaturesUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new CapsFeaturesUnownedHandle ());
			}
		}

		internal CapsFeaturesUnownedHandle () : base (false)
		{
		}

		public CapsFeaturesUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
