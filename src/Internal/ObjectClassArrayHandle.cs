/*
 * Base for native object class array handles: it starts at zero, and IsInvalid treats zero as
 * unusable.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	public abstract class ObjectClassArrayHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get {
				return handle == IntPtr.Zero;
			}
		}

		protected ObjectClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
