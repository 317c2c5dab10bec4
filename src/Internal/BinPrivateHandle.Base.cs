using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the handles to the opaque GstBinPrivate; only validity is defined here.
	/// </summary>
	public abstract class BinPrivateHandle : SafeHandle {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected BinPrivateHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
