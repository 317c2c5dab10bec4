/*
 * Non-owning ParentBufferMeta handle; ownsHandle is false, so SafeHandle does not call
 * ReleaseHandle, and reaching it throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Non-owning ParentBufferMeta handle; releasing it is a programming error.
	/// </summary>
	public class ParentBufferMetaUnownedHandle : ParentBufferMetaHandle {
		private static ParentBufferMetaUnownedHandle? nullHandle;
		/// <summary>
		/// Built on first use and then shared; its pointer stays zero, so it counts as invalid.
		/// </summary>
		public static ParentBufferMetaUnownedHandle NullHandle => nullHandle ??= new ParentBufferMetaUnownedHandle ();

		internal ParentBufferMetaUnownedHandle () : base (false)
		{
		}

		public ParentBufferMetaUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
