using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the Toc handles: invalid when zero, compared by native address. Copies go through
	/// the boxed type, which for a mini object takes a new reference.
	/// </summary>
	public abstract class TocHandle : SafeHandle, IEquatable<TocHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected TocHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public TocOwnedHandle OwnedCopy ()
		{
			return new TocOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Toc.GetGType (), handle));
		}

		public TocUnownedHandle UnownedCopy ()
		{
			return new TocUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Toc.GetGType (), handle));
		}

		public bool Equals (TocHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is TocHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Non-owning Toc handle; releasing it is a programming error.
	/// </summary>
	public class TocUnownedHandle : TocHandle {
		private static TocUnownedHandle? nullHandle;
		public static TocUnownedHandle NullHandle => nullHandle ??= new TocUnownedHandle ();

		internal TocUnownedHandle () : base (false)
		{
		}

		public TocUnownedHandle (IntPtr ptr) : base (false)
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
	public class TocOwnedHandle : TocHandle {
		internal TocOwnedHandle () : base (true)
		{
		}

		public TocOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Takes a boxed copy, so the caller keeps its own pointer and reference.
		/// </summary>
		public static TocOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new TocOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Toc.GetGType (), ptr));
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) Gst.Internal.Toc.GetGType (), handle);
			return true;
		}
	}
}
