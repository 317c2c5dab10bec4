using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native DeviceProviderFactoryClass handles; equality and hashing use the native address only.
/// </summary>
public abstract class DeviceProviderFactoryClassHandle : SafeHandle, IEquatable<DeviceProviderFactoryClassHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected DeviceProviderFactoryClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The copies duplicate the plain structure with the GLib allocator.
	/// </summary>
	public DeviceProviderFactoryClassOwnedHandle OwnedCopy()
	{
		return new DeviceProviderFactoryClassOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<DeviceProviderFactoryClassData>()));
	}

	public DeviceProviderFactoryClassUnownedHandle UnownedCopy()
	{
		return new DeviceProviderFactoryClassUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<DeviceProviderFactoryClassData>()));
	}

	public bool Equals(DeviceProviderFactoryClassHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is DeviceProviderFactoryClassHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
