using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native DynamicTypeFactoryClass handles; equality and hashing use the native address only.
/// </summary>
public abstract class DynamicTypeFactoryClassHandle : SafeHandle, IEquatable<DynamicTypeFactoryClassHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected DynamicTypeFactoryClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The copies duplicate the plain structure with the GLib allocator.
	/// </summary>
	public DynamicTypeFactoryClassOwnedHandle OwnedCopy()
	{
		return new DynamicTypeFactoryClassOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<DynamicTypeFactoryClassData>()));
	}

	public DynamicTypeFactoryClassUnownedHandle UnownedCopy()
	{
		return new DynamicTypeFactoryClassUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<DynamicTypeFactoryClassData>()));
	}

	public bool Equals(DynamicTypeFactoryClassHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is DynamicTypeFactoryClassHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
