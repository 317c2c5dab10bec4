using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the BufferList handles: invalid when zero, compared by native address. Copies go through
	/// the boxed type, which for a mini object takes a new reference.
	/// </summary>
	public abstract class BufferListHandle : SafeHandle, IEquatable<BufferListHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected BufferListHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public BufferListOwnedHandle OwnedCopy ()
		{
			return new BufferListOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.BufferList.GetGType (), handle));
		}

		public BufferListUnownedHandle UnownedCopy ()
		{
			return new BufferListUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.BufferList.GetGType (), handle));
		}

		public bool Equals (BufferListHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is BufferListHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Non-owning BufferList handle; releasing it is a programming error.
	/// </summary>
	public class BufferListUnownedHandle : BufferListHandle {
		private static BufferListUnownedHandle? nullHandle;
		public static BufferListUnownedHandle NullHandle => nullHandle ??= new BufferListUnownedHandle ();

		internal BufferListUnownedHandle () : base (false)
		{
		}

		public BufferListUnownedHandle (IntPtr ptr) : base (false)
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
	public class BufferListOwnedHandle : BufferListHandle {
		internal BufferListOwnedHandle () : base (true)
		{
		}

		public BufferListOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Takes a boxed copy, so the caller keeps its own pointer and reference.
		/// </summary>
		public static BufferListOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new BufferListOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.BufferList.GetGType (), ptr));
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) Gst.Internal.BufferList.GetGType (), handle);
			return true;
		}
	}
}
