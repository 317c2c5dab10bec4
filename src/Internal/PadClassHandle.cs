using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native PadClass handles; equality and hashing use the native address only.
/// </summary>
public abstract class PadClassHandle : SafeHandle, IEquatable<PadClassHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected PadClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The copies duplicate the plain structure with the GLib allocator.
	/// </summary>
	public PadClassOwnedHandle OwnedCopy()
	{
		return new PadClassOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<PadClassData>()));
	}

	public PadClassUnownedHandle UnownedCopy()
	{
		return new PadClassUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<PadClassData>()));
	}

	public bool Equals(PadClassHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is PadClassHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
