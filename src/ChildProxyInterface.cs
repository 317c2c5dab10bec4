/*
 * Keeps one owned handle to a native interface structure, made by the handle's Create or handed in
 * by the caller, and sends equality and hashing through that handle so both stay consistent.
 */
namespace Gst;

/// <summary>
/// Owned handle wrapper of the native ChildProxyInterface structure. Equality compares handles.
/// </summary>
public sealed class ChildProxyInterface
{
	public Gst.Internal.ChildProxyInterfaceOwnedHandle Handle { get; private set; }

	public ChildProxyInterface(Gst.Internal.ChildProxyInterfaceOwnedHandle handle) => Handle = handle;

	public ChildProxyInterface() => Handle = Gst.Internal.ChildProxyInterfaceOwnedHandle.Create();

	public bool Equals(ChildProxyInterface? other)
	{
		if (other is null)
			return false;

		if (ReferenceEquals(this, other))
			return true;

		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
		=> ReferenceEquals(this, obj)
		   || obj is ChildProxyInterface other && Equals(other);

	/// <summary>
	/// Hashes the handle to match Equals, so wrappers that compare equal also hash alike.
	/// </summary>
	public override int GetHashCode()
		=> Handle.GetHashCode();
}
