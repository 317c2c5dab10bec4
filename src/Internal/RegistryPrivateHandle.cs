/*
 * Wraps pointers to the registry's private structure, which these handles can point at but can
 * neither copy nor free. The unowned handle just stores a pointer. FromUnowned, OwnedCopy,
 * UnownedCopy and the owned handle's release all throw NotSupportedException, and equality
 * compares native addresses.
 */
using System;

namespace Gst.Internal {
	public class RegistryPrivateUnownedHandle : RegistryPrivateHandle {
		static RegistryPrivateUnownedHandle nullHandle;
		/// <summary>
		/// The shared instance comes from the parameterless constructor, so its pointer stays
		/// IntPtr.Zero and IsInvalid reports true.
		/// </summary>
		public static RegistryPrivateUnownedHandle NullHandle {
			get {
				if (nullHandle is null)
					nullHandle = new RegistryPrivateUnownedHandle ();
				return nullHandle!;
			}
		}
		internal RegistryPrivateUnownedHandle () : base (false)
			{ }
		public RegistryPrivateUnownedHandle (nint ptr)  : base (false)
		{
			SetHandle (ptr);
		}


		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class RegistryPrivateOwnedHandle : RegistryPrivateHandle {

		internal RegistryPrivateOwnedHandle () : base (true)
			{} 

		public RegistryPrivateOwnedHandle (nint ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static RegistryPrivateOwnedHandle FromUnowned (nint ptr)
		{
			throw new NotSupportedException ("Can't create a copy of this handle");
		}
		protected override bool ReleaseHandle ()
		{
			// SafeHandle skips release for a zero pointer, so only an owned handle given a
			// non-zero pointer reaches this throw.
			throw new NotSupportedException ("Can't free this handle");
		}
	}
}

namespace Gst.Internal
{
using System;
using System.Runtime.InteropServices;
#nullable enable
/// <summary>
/// Base of the native RegistryPrivate handles; equality and hashing use the native address only.
/// </summary>
public abstract class RegistryPrivateHandle : SafeHandle, IEquatable<RegistryPrivateHandle>
{
	/// <summary>
	/// A zero pointer is the one invalid value, and any non-zero address counts as valid.
	/// </summary>
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected RegistryPrivateHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The structure is private, so it cannot be copied.
	/// </summary>
	public RegistryPrivateOwnedHandle OwnedCopy()
	{
		throw new NotSupportedException("Can't create a copy of this handle");
	}

	public RegistryPrivateUnownedHandle UnownedCopy()
	{
		throw new NotSupportedException("Can't create a copy of this handle");
	}

	public bool Equals(RegistryPrivateHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		// Two wrappers, owned or unowned, around the same address compare equal.
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is RegistryPrivateHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
#nullable restore
}
