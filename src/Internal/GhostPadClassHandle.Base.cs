using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the handles to a GstGhostPadClass structure: invalid when zero, compared by native address.
	/// </summary>
	public abstract class GhostPadClassHandle : SafeHandle, IEquatable<GhostPadClassHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected GhostPadClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (GhostPadClassHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is GhostPadClassHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Base of the handles to a native array of GhostPadClass structures; only validity is defined here.
	/// </summary>
	public abstract class GhostPadClassArrayHandle : SafeHandle {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected GhostPadClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
