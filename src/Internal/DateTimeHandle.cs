using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native DateTime handles; equality and hashing use the native address only.
/// </summary>
public abstract class DateTimeHandle : SafeHandle, IEquatable<DateTimeHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected DateTimeHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// Both copies go through the boxed copy of the DateTime GType; only the wrapper differs in who frees it.
	/// </summary>
	public DateTimeOwnedHandle OwnedCopy()
	{
		return new DateTimeOwnedHandle(GObject.Internal.Functions.BoxedCopy(Gst.DateTime.GetGType(), handle));
	}

	public DateTimeUnownedHandle UnownedCopy()
	{
		return new DateTimeUnownedHandle(GObject.Internal.Functions.BoxedCopy(Gst.DateTime.GetGType(), handle));
	}

	public bool Equals(DateTimeHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is DateTimeHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
