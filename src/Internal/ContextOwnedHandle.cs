using System;

namespace Gst.Internal
{
	/// <summary>
	/// Owns one context reference and drops it through the boxed free on release.
	/// </summary>
	public class ContextOwnedHandle : ContextHandle
	{
		internal ContextOwnedHandle () : base (true)
		{
		}

		public ContextOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static ContextOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new ContextOwnedHandle (GObject.Internal.Functions.BoxedCopy (Gst.Context.GetGType (), ptr));
		}

		internal void SetMemoryPressure ()
		{
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree (Gst.Context.GetGType (), handle);
			return true;
		}
	}
}
