using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the handles to the opaque GstTaskPrivate; only validity is defined here.
	/// </summary>
	public abstract class TaskPrivateHandle : SafeHandle {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected TaskPrivateHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
