using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the handles to a GstByteArrayInterface structure: invalid when zero, compared by native address.
	/// </summary>
	public abstract class ByteArrayInterfaceHandle : SafeHandle, IEquatable<ByteArrayInterfaceHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected ByteArrayInterfaceHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (ByteArrayInterfaceHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is ByteArrayInterfaceHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Non-owning ByteArrayInterface handle; releasing it is a programming error.
	/// </summary>
	public class ByteArrayInterfaceUnownedHandle : ByteArrayInterfaceHandle {
		private static ByteArrayInterfaceUnownedHandle? nullHandle;
		public static ByteArrayInterfaceUnownedHandle NullHandle => nullHandle ??= new ByteArrayInterfaceUnownedHandle ();

		internal ByteArrayInterfaceUnownedHandle () : base (false)
		{
		}

		public ByteArrayInterfaceUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Duplicates the structure's bytes into GLib memory that the returned handle owns.
		/// </summary>
		public ByteArrayInterfaceOwnedHandle Copy ()
		{
			return new ByteArrayInterfaceOwnedHandle (GLib.Functions.Memdup2 (handle, (nuint) Marshal.SizeOf<ByteArrayInterfaceData> ()));
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	/// <summary>
	/// Owns a GLib-allocated ByteArrayInterfaceData block and frees it with GLib.
	/// </summary>
	public class ByteArrayInterfaceOwnedHandle : ByteArrayInterfaceHandle {
		internal ByteArrayInterfaceOwnedHandle () : base (true)
		{
		}

		public ByteArrayInterfaceOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates a zeroed block of the structure's size.
		/// </summary>
		public static ByteArrayInterfaceOwnedHandle Create ()
		{
			var ptr = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<ByteArrayInterfaceData> ());
			Marshal.StructureToPtr (default (ByteArrayInterfaceData), ptr, false);
			return new ByteArrayInterfaceOwnedHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
