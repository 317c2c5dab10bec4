using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native DevicePrivate handles; equality and hashing use the native address only.
/// </summary>
public abstract class DevicePrivateHandle : SafeHandle, IEquatable<DevicePrivateHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected DevicePrivateHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The structure is private, so it cannot be copied.
	/// </summary>
	public DevicePrivateOwnedHandle OwnedCopy()
	{
		throw new NotSupportedException("Can't create a copy of this handle");
	}

	public DevicePrivateUnownedHandle UnownedCopy()
	{
		throw new NotSupportedException("Can't create a copy of this handle");
	}

	public bool Equals(DevicePrivateHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is DevicePrivateHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
