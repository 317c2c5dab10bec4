using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the handles to a GstVecDeque: invalid when zero, compared by native address.
	/// </summary>
	public abstract class VecDequeHandle : SafeHandle, IEquatable<VecDequeHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected VecDequeHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		/// <summary>
		/// GstVecDeque has no copy function: the returned owned handle takes over this pointer, and
		/// this handle gives up its claim on it, so the deque is freed once.
		/// </summary>
		public VecDequeOwnedHandle OwnedCopy ()
		{
			var ptr = handle;
			SetHandleAsInvalid ();
			return new VecDequeOwnedHandle (ptr);
		}

		public bool Equals (VecDequeHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is VecDequeHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Non-owning VecDeque handle; releasing it is a programming error.
	/// </summary>
	public class VecDequeUnownedHandle : VecDequeHandle {
		private static VecDequeUnownedHandle? nullHandle;
		public static VecDequeUnownedHandle NullHandle => nullHandle ??= new VecDequeUnownedHandle ();

		internal VecDequeUnownedHandle () : base (false)
		{
		}

		public VecDequeUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	/// <summary>
	/// Owns a GstVecDeque and frees it with gst_vec_deque_free.
	/// </summary>
	public class VecDequeOwnedHandle : VecDequeHandle {
		internal VecDequeOwnedHandle () : base (true)
		{
		}

		public VecDequeOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			Gst.Internal.VecDeque.Free (handle);
			return true;
		}
	}

	/// <summary>
	/// Raw P/Invoke entry points for GstVecDeque.
	/// </summary>
	public class VecDeque {
		[DllImport ("Gst", EntryPoint = "gst_vec_deque_free")]
		[Version ("1.26")]
		public static extern void Free (IntPtr array);
	}
}
