using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the handles to a GstTaskPoolClass structure: invalid when zero, compared by native address.
	/// </summary>
	public abstract class TaskPoolClassHandle : SafeHandle, IEquatable<TaskPoolClassHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected TaskPoolClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (TaskPoolClassHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is TaskPoolClassHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Base of the handles to a native array of TaskPoolClass structures; only validity is defined here.
	/// </summary>
	public abstract class TaskPoolClassArrayHandle : SafeHandle {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected TaskPoolClassArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
