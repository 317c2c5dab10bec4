using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native CustomMeta handles; equality and hashing use the native address only.
/// </summary>
public abstract class CustomMetaHandle : SafeHandle, IEquatable<CustomMetaHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected CustomMetaHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The copies duplicate the plain structure with the GLib allocator.
	/// </summary>
	public CustomMetaOwnedHandle OwnedCopy()
	{
		return new CustomMetaOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<CustomMetaData>()));
	}

	public CustomMetaUnownedHandle UnownedCopy()
	{
		return new CustomMetaUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<CustomMetaData>()));
	}

	public bool Equals(CustomMetaHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is CustomMetaHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
