/*
 * Wraps the registry's private record, using the handle it is given, with handle-based equality.
 */
namespace Gst;

public sealed class RegistryPrivate
{
	/// <summary>
	/// Unlike the other record wrappers here, Handle has no setter and there is no parameterless
	/// constructor.
	/// </summary>
	public Gst.Internal.RegistryPrivateOwnedHandle Handle { get; }

	public RegistryPrivate(Gst.Internal.RegistryPrivateOwnedHandle handle) => Handle = handle;

	public bool Equals(RegistryPrivate? other)
	{
		if (other is null)
			return false;
		
		if (ReferenceEquals(this, other))
			return true;
		
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
		=> ReferenceEquals(this, obj)
		   || obj is RegistryPrivate other && Equals(other);

	public override int GetHashCode()
		=> Handle.GetHashCode();
}
