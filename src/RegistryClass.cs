/*
 * Wraps the registry class record in a holder for its handle, with equality and hashing based on
 * that handle.
 */
namespace Gst;

public sealed class RegistryClass
{
	public Gst.Internal.RegistryClassOwnedHandle Handle { get; private set; }

	public RegistryClass(Gst.Internal.RegistryClassOwnedHandle handle) => Handle = handle;
	
	public RegistryClass() => Handle = Gst.Internal.RegistryClassOwnedHandle.Create();

	/// <summary>
	/// The checks run in order: null, then the same reference, then handle equality.
	/// </summary>
	public bool Equals(RegistryClass? other)
	{
		if (other is null)
			return false;
		
		if (ReferenceEquals(this, other))
			return true;
		
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
		=> ReferenceEquals(this, obj)
		   || obj is RegistryClass other && Equals(other);

	public override int GetHashCode()
		=> Handle.GetHashCode();
}
