/*
 * Lets code pass a context pointer it does not own. The base is told ownsHandle false, so disposal
 * does not free it.
 */
using System;

namespace Gst.Internal
{
	/// <summary>
	/// Non-owning context handle; releasing it is a programming error.
	/// </summary>
	public class ContextUnownedHandle : ContextHandle
	{
		static ContextUnownedHandle nullHandle;
		public static ContextUnownedHandle NullHandle {
			get {
				// Created on first use, then reused for every later call.
				return nullHandle ?? (nullHandle = new ContextUnownedHandle ());
			}
		}

		internal ContextUnownedHandle () : base (false)
		{
		}

		public ContextUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
