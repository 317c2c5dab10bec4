using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native ControlBindingClass handles; equality and hashing use the native address only.
/// </summary>
public abstract class ControlBindingClassHandle : SafeHandle, IEquatable<ControlBindingClassHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected ControlBindingClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The copies duplicate the plain structure with the GLib allocator.
	/// </summary>
	public ControlBindingClassOwnedHandle OwnedCopy()
	{
		return new ControlBindingClassOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<ControlBindingClassData>()));
	}

	public ControlBindingClassUnownedHandle UnownedCopy()
	{
		return new ControlBindingClassUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<ControlBindingClassData>()));
	}

	public bool Equals(ControlBindingClassHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is ControlBindingClassHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
