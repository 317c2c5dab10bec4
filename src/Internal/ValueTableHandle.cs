using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native ValueTable handles; equality and hashing use the native address only.
/// </summary>
public abstract class ValueTableHandle : SafeHandle, IEquatable<ValueTableHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected ValueTableHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The copies duplicate the plain structure with the GLib allocator.
	/// </summary>
	public ValueTableOwnedHandle OwnedCopy()
	{
		return new ValueTableOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<ValueTableData>()));
	}

	public ValueTableUnownedHandle UnownedCopy()
	{
		return new ValueTableUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<ValueTableData>()));
	}

	public bool Equals(ValueTableHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is ValueTableHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
