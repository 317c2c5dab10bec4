/*
 * Owns a boxed native CapsFeatures value, taken over directly or copied from a borrowed pointer,
 * and frees it with BoxedFree when released.
 */
using System;

namespace Gst.Internal
{
	public class CapsFeaturesOwnedHandle : CapsFeaturesHandle
	{
		internal CapsFeaturesOwnedHandle () : base (true)
		{
		}

		public CapsFeaturesOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static CapsFeaturesOwnedHandle FromUnowned (IntPtr ptr)
		{
			// The boxed copy leaves the caller's pointer with its source, so this handle frees
			// only its own copy.
			return new CapsFeaturesOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type)CapsFeatures.GetGType (), ptr));
		}

		internal void SetMemoryPressure ()
		{
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type)CapsFeatures.GetGType (), handle);
			return true;
		}
	}
}
