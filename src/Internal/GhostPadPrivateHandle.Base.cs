using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the handles to the opaque GstGhostPadPrivate; only validity is defined here.
	/// </summary>
	public abstract class GhostPadPrivateHandle : SafeHandle {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected GhostPadPrivateHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
