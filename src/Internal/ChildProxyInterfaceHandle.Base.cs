using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the handles to a GstChildProxyInterface structure: invalid when zero, compared by native address.
	/// </summary>
	public abstract class ChildProxyInterfaceHandle : SafeHandle, IEquatable<ChildProxyInterfaceHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected ChildProxyInterfaceHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (ChildProxyInterfaceHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is ChildProxyInterfaceHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Base of the handles to a native array of ChildProxyInterface structures; only validity is defined here.
	/// </summary>
	public abstract class ChildProxyInterfaceArrayHandle : SafeHandle {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected ChildProxyInterfaceArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
