using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native URIHandlerInterface handles; equality and hashing use the native address only.
/// </summary>
public abstract class URIHandlerInterfaceHandle : SafeHandle, IEquatable<URIHandlerInterfaceHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected URIHandlerInterfaceHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The copies duplicate the plain structure with the GLib allocator.
	/// </summary>
	public URIHandlerInterfaceOwnedHandle OwnedCopy()
	{
		return new URIHandlerInterfaceOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<URIHandlerInterfaceData>()));
	}

	public URIHandlerInterfaceUnownedHandle UnownedCopy()
	{
		return new URIHandlerInterfaceUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<URIHandlerInterfaceData>()));
	}

	public bool Equals(URIHandlerInterfaceHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is URIHandlerInterfaceHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
