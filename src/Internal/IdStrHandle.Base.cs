using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the IdStr handles: invalid when zero, compared by native address. Copies go through
	/// the boxed type, which for a mini object takes a new reference.
	/// </summary>
	public abstract class IdStrHandle : SafeHandle, IEquatable<IdStrHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected IdStrHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public IdStrOwnedHandle OwnedCopy ()
		{
			return new IdStrOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.IdStr.GetGType (), handle));
		}

		public IdStrUnownedHandle UnownedCopy ()
		{
			return new IdStrUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.IdStr.GetGType (), handle));
		}

		public bool Equals (IdStrHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is IdStrHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}
}
