using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the CapsFeatures handles: invalid when zero, compared by native address. Copies go through
	/// the boxed type, which for a mini object takes a new reference.
	/// </summary>
	public abstract class CapsFeaturesHandle : SafeHandle, IEquatable<CapsFeaturesHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected CapsFeaturesHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public CapsFeaturesOwnedHandle OwnedCopy ()
		{
			return new CapsFeaturesOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.CapsFeatures.GetGType (), handle));
		}

		public CapsFeaturesUnownedHandle UnownedCopy ()
		{
			return new CapsFeaturesUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.CapsFeatures.GetGType (), handle));
		}

		public bool Equals (CapsFeaturesHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is CapsFeaturesHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}
}
