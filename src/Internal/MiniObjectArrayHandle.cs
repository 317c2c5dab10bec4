/*
 * Base for native mini object array handles: it starts at zero, and IsInvalid treats zero as
 * unusable.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	public abstract class MiniObjectArrayHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get {
				return handle == IntPtr.Zero;
			}
		}

		protected MiniObjectArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
