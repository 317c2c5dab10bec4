using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the AllocationParams handles: invalid when zero, compared by native address. Copies go through
	/// the boxed type, which for a mini object takes a new reference.
	/// </summary>
	public abstract class AllocationParamsHandle : SafeHandle, IEquatable<AllocationParamsHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected AllocationParamsHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public AllocationParamsOwnedHandle OwnedCopy ()
		{
			return new AllocationParamsOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.AllocationParams.GetGType (), handle));
		}

		public AllocationParamsUnownedHandle UnownedCopy ()
		{
			return new AllocationParamsUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.AllocationParams.GetGType (), handle));
		}

		public bool Equals (AllocationParamsHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is AllocationParamsHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Non-owning AllocationParams handle; releasing it is a programming error.
	/// </summary>
	public class AllocationParamsUnownedHandle : AllocationParamsHandle {
		private static AllocationParamsUnownedHandle? nullHandle;
		public static AllocationParamsUnownedHandle NullHandle => nullHandle ??= new AllocationParamsUnownedHandle ();

		internal AllocationParamsUnownedHandle () : base (false)
		{
		}

		public AllocationParamsUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	/// <summary>
	/// Owns one reference and releases it through the boxed free of the type.
	/// </summary>
	public class AllocationParamsOwnedHandle : AllocationParamsHandle {
		internal AllocationParamsOwnedHandle () : base (true)
		{
		}

		public AllocationParamsOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Takes a boxed copy, so the caller keeps its own pointer and reference.
		/// </summary>
		public static AllocationParamsOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new AllocationParamsOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.AllocationParams.GetGType (), ptr));
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) Gst.Internal.AllocationParams.GetGType (), handle);
			return true;
		}
	}
}
