using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native Uri handles; equality and hashing use the native address only.
/// </summary>
public abstract class UriHandle : SafeHandle, IEquatable<UriHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected UriHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// Both copies go through the boxed copy of the Uri GType; only the wrapper differs in who frees it.
	/// </summary>
	public UriOwnedHandle OwnedCopy()
	{
		return new UriOwnedHandle(GObject.Internal.Functions.BoxedCopy(Gst.Uri.GetGType(), handle));
	}

	public UriUnownedHandle UnownedCopy()
	{
		return new UriUnownedHandle(GObject.Internal.Functions.BoxedCopy(Gst.Uri.GetGType(), handle));
	}

	public bool Equals(UriHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is UriHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
