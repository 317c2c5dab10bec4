using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the handles to a GstAtomicQueue: invalid when zero, compared by native address.
	/// </summary>
	public abstract class AtomicQueueHandle : SafeHandle, IEquatable<AtomicQueueHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected AtomicQueueHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (AtomicQueueHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is AtomicQueueHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Non-owning queue handle; releasing it is a programming error.
	/// </summary>
	public class AtomicQueueUnownedHandle : AtomicQueueHandle {
		private static AtomicQueueUnownedHandle? nullHandle;
		public static AtomicQueueUnownedHandle NullHandle => nullHandle ??= new AtomicQueueUnownedHandle ();

		internal AtomicQueueUnownedHandle () : base (false)
		{
		}

		public AtomicQueueUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	/// <summary>
	/// Raw P/Invoke entry points for GstAtomicQueue.
	/// </summary>
	public class AtomicQueue {
		[DllImport ("Gst", EntryPoint = "gst_atomic_queue_get_type")]
		public static extern nuint GetGType ();
	}
}
