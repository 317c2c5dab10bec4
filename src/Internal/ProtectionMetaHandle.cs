using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the handles to a GstProtectionMeta, which lives inside its buffer: invalid when zero, compared by native address.
	/// </summary>
	public abstract class ProtectionMetaHandle : SafeHandle, IEquatable<ProtectionMetaHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected ProtectionMetaHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (ProtectionMetaHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is ProtectionMetaHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Non-owning ProtectionMeta handle; releasing it is a programming error.
	/// </summary>
	public class ProtectionMetaUnownedHandle : ProtectionMetaHandle {
		private static ProtectionMetaUnownedHandle? nullHandle;
		public static ProtectionMetaUnownedHandle NullHandle => nullHandle ??= new ProtectionMetaUnownedHandle ();

		internal ProtectionMetaUnownedHandle () : base (false)
		{
		}

		public ProtectionMetaUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
}
