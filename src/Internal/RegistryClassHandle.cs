/*
 * Wraps pointers to the plain registry class structure in SafeHandles that differ only in whether
 * disposal frees the memory. Copy, OwnedCopy and both UnownedCopy methods duplicate the
 * structure's bytes with Memdup2, and Create starts from a default-valued struct. The owned side
 * frees with GLib Free, so allocation and release both stay with the GLib allocator.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	public class RegistryClassUnownedHandle : RegistryClassHandle {
		static RegistryClassUnownedHandle nullHandle;
		public static RegistryClassUnownedHandle NullHandle {
			get {
				if (nullHandle is null)
					nullHandle = new RegistryClassUnownedHandle ();
				return nullHandle!;
			}
		}
		internal RegistryClassUnownedHandle () : base (false)
			{ }
		public RegistryClassUnownedHandle (nint ptr)  : base (false)
		{
			SetHandle (ptr);
		}

		public RegistryClassOwnedHandle Copy ()
		{
			var type_size = Marshal.SizeOf<RegistryClassData>(); return new RegistryClassOwnedHandle (GLib.Functions.Memdup2 (this.handle, (nuint) type_size));
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class RegistryClassOwnedHandle : RegistryClassHandle {

		internal RegistryClassOwnedHandle () : base (true)
			{} 

		public RegistryClassOwnedHandle (nint ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static RegistryClassOwnedHandle Create ()
		{
			var ptr = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<RegistryClassData>());
			// fDeleteOld is false because the fresh block holds no earlier structure whose
			// contents would need cleanup.
			Marshal.StructureToPtr (default(RegistryClassData), ptr, false);
			return new RegistryClassOwnedHandle (ptr);
		}

		public void CopyTo (nint ptr) 
		{
			// Round-trips through a managed struct, so the destination must have room for the
			// marshalled size, and its old contents are overwritten without cleanup.
			Marshal.StructureToPtr (Marshal.PtrToStructure<RegistryClassData> (this.handle), ptr, false);
		}

		public RegistryClassUnownedHandle UnownedCopy ()
		{
			// Unlike Copy, this puts the duplicate in an unowned handle, so disposing the result
			// does not free it.
			var type_size = Marshal.SizeOf<RegistryClassData>(); return new RegistryClassUnownedHandle (GLib.Functions.Memdup2 (this.handle, (nuint) type_size));
		}
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}

namespace Gst.Internal
{
using System;
using System.Runtime.InteropServices;
#nullable enable
/// <summary>
/// Base of the native RegistryClass handles; equality and hashing use the native address only.
/// </summary>
public abstract class RegistryClassHandle : SafeHandle, IEquatable<RegistryClassHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	/// <summary>
	/// Starts at IntPtr.Zero, and the derived constructors set the real pointer with SetHandle.
	/// </summary>
	protected RegistryClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The copies duplicate the plain structure with the GLib allocator.
	/// </summary>
	public RegistryClassOwnedHandle OwnedCopy()
	{
		return new RegistryClassOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<RegistryClassData>()));
	}

	public RegistryClassUnownedHandle UnownedCopy()
	{
		return new RegistryClassUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<RegistryClassData>()));
	}

	public bool Equals(RegistryClassHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		// Compares addresses only, so a result of Copy never equals its source, since Memdup2
		// returns a new block.
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is RegistryClassHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
#nullable restore
}
