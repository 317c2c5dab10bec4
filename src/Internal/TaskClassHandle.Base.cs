using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the handles to a GstTaskClass structure: invalid when zero, compared by native address.
	/// </summary>
	public abstract class TaskClassHandle : SafeHandle, IEquatable<TaskClassHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected TaskClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (TaskClassHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is TaskClassHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Base of the handles to a native array of TaskClass structures; only validity is defined here.
	/// </summary>
	public abstract class TaskClassArrayHandle : SafeHandle {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected TaskClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
