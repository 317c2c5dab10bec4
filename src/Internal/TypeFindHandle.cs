using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the handles to a GstTypeFind structure: invalid when zero, compared by native address.
	/// </summary>
	public abstract class TypeFindHandle : SafeHandle, IEquatable<TypeFindHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected TypeFindHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public bool Equals (TypeFindHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is TypeFindHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Non-owning TypeFind handle; releasing it is a programming error.
	/// </summary>
	public class TypeFindUnownedHandle : TypeFindHandle {
		private static TypeFindUnownedHandle? nullHandle;
		public static TypeFindUnownedHandle NullHandle => nullHandle ??= new TypeFindUnownedHandle ();

		internal TypeFindUnownedHandle () : base (false)
		{
		}

		public TypeFindUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Duplicates the structure's bytes into GLib memory that the returned handle owns.
		/// </summary>
		public TypeFindOwnedHandle Copy ()
		{
			return new TypeFindOwnedHandle (GLib.Functions.Memdup2 (handle, (nuint) Marshal.SizeOf<TypeFindData> ()));
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	/// <summary>
	/// Owns a GLib-allocated TypeFindData block and frees it with GLib.
	/// </summary>
	public class TypeFindOwnedHandle : TypeFindHandle {
		internal TypeFindOwnedHandle () : base (true)
		{
		}

		public TypeFindOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates a zeroed block of the structure's size.
		/// </summary>
		public static TypeFindOwnedHandle Create ()
		{
			var ptr = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<TypeFindData> ());
			Marshal.StructureToPtr (default (TypeFindData), ptr, false);
			return new TypeFindOwnedHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
