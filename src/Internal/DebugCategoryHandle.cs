using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native DebugCategory handles; equality and hashing use the native address only.
/// </summary>
public abstract class DebugCategoryHandle : SafeHandle, IEquatable<DebugCategoryHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected DebugCategoryHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The copies duplicate the plain structure with the GLib allocator.
	/// </summary>
	public DebugCategoryOwnedHandle OwnedCopy()
	{
		return new DebugCategoryOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<DebugCategoryData>()));
	}

	public DebugCategoryUnownedHandle UnownedCopy()
	{
		return new DebugCategoryUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<DebugCategoryData>()));
	}

	public bool Equals(DebugCategoryHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is DebugCategoryHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
