using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native TypeFindFactoryClass handles; equality and hashing use the native address only.
/// </summary>
public abstract class TypeFindFactoryClassHandle : SafeHandle, IEquatable<TypeFindFactoryClassHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected TypeFindFactoryClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The copies duplicate the plain structure with the GLib allocator.
	/// </summary>
	public TypeFindFactoryClassOwnedHandle OwnedCopy()
	{
		return new TypeFindFactoryClassOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<TypeFindFactoryClassData>()));
	}

	public TypeFindFactoryClassUnownedHandle UnownedCopy()
	{
		return new TypeFindFactoryClassUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<TypeFindFactoryClassData>()));
	}

	public bool Equals(TypeFindFactoryClassHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is TypeFindFactoryClassHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
