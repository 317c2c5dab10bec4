using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the Memory handles: invalid when zero, compared by native address. Copies go through
	/// the boxed type, which for a mini object takes a new reference.
	/// </summary>
	public abstract class MemoryHandle : SafeHandle, IEquatable<MemoryHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected MemoryHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public MemoryOwnedHandle OwnedCopy ()
		{
			return new MemoryOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Memory.GetGType (), handle));
		}

		public MemoryUnownedHandle UnownedCopy ()
		{
			return new MemoryUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Memory.GetGType (), handle));
		}

		public bool Equals (MemoryHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is MemoryHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}
}
