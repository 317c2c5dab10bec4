using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the Buffer handles: invalid when zero, compared by native address. Copies go through
	/// the boxed type, which for a mini object takes a new reference.
	/// </summary>
	public abstract class BufferHandle : SafeHandle, IEquatable<BufferHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected BufferHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public BufferOwnedHandle OwnedCopy ()
		{
			return new BufferOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Buffer.GetGType (), handle));
		}

		public BufferUnownedHandle UnownedCopy ()
		{
			return new BufferUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Buffer.GetGType (), handle));
		}

		public bool Equals (BufferHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is BufferHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Non-owning Buffer handle; releasing it is a programming error.
	/// </summary>
	public class BufferUnownedHandle : BufferHandle {
		private static BufferUnownedHandle? nullHandle;
		public static BufferUnownedHandle NullHandle => nullHandle ??= new BufferUnownedHandle ();

		internal BufferUnownedHandle () : base (false)
		{
		}

		public BufferUnownedHandle (IntPtr ptr) : base (false)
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
	public class BufferOwnedHandle : BufferHandle {
		internal BufferOwnedHandle () : base (true)
		{
		}

		public BufferOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Takes a boxed copy, so the caller keeps its own pointer and reference.
		/// </summary>
		public static BufferOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new BufferOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Buffer.GetGType (), ptr));
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) Gst.Internal.Buffer.GetGType (), handle);
			return true;
		}
	}
}
