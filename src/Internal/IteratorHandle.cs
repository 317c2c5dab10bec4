using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the Iterator handles: invalid when zero, compared by native address. Copies go through
	/// the boxed type, which for a mini object takes a new reference.
	/// </summary>
	public abstract class IteratorHandle : SafeHandle, IEquatable<IteratorHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected IteratorHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public IteratorOwnedHandle OwnedCopy ()
		{
			return new IteratorOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Iterator.GetGType (), handle));
		}

		public IteratorUnownedHandle UnownedCopy ()
		{
			return new IteratorUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Iterator.GetGType (), handle));
		}

		public bool Equals (IteratorHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is IteratorHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Non-owning Iterator handle; releasing it is a programming error.
	/// </summary>
	public class IteratorUnownedHandle : IteratorHandle {
		private static IteratorUnownedHandle? nullHandle;
		public static IteratorUnownedHandle NullHandle => nullHandle ??= new IteratorUnownedHandle ();

		internal IteratorUnownedHandle () : base (false)
		{
		}

		public IteratorUnownedHandle (IntPtr ptr) : base (false)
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
	public class IteratorOwnedHandle : IteratorHandle {
		internal IteratorOwnedHandle () : base (true)
		{
		}

		public IteratorOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Takes a boxed copy, so the caller keeps its own pointer and reference.
		/// </summary>
		public static IteratorOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new IteratorOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Iterator.GetGType (), ptr));
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) Gst.Internal.Iterator.GetGType (), handle);
			return true;
		}
	}
}
