using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the handles to a native array of GstMemory structures; only validity is defined here.
	/// </summary>
	public abstract class MemoryArrayHandle : SafeHandle {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected MemoryArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
