using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native ControlSourceClass handles; equality and hashing use the native address only.
/// </summary>
public abstract class ControlSourceClassHandle : SafeHandle, IEquatable<ControlSourceClassHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected ControlSourceClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The copies duplicate the plain structure with the GLib allocator.
	/// </summary>
	public ControlSourceClassOwnedHandle OwnedCopy()
	{
		return new ControlSourceClassOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<ControlSourceClassData>()));
	}

	public ControlSourceClassUnownedHandle UnownedCopy()
	{
		return new ControlSourceClassUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<ControlSourceClassData>()));
	}

	public bool Equals(ControlSourceClassHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is ControlSourceClassHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
