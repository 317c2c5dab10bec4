using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the Caps handles: invalid when zero, compared by native address. Copies go through
	/// the boxed type, which for a mini object takes a new reference.
	/// </summary>
	public abstract class CapsHandle : SafeHandle, IEquatable<CapsHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected CapsHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public CapsOwnedHandle OwnedCopy ()
		{
			return new CapsOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Caps.GetGType (), handle));
		}

		public CapsUnownedHandle UnownedCopy ()
		{
			return new CapsUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Caps.GetGType (), handle));
		}

		public bool Equals (CapsHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is CapsHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}
}
