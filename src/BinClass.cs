/*
 * Holds one owned handle to a native class structure, made by the handle's Create or passed in,
 * and routes equality and hashing through that handle so the two agree.
 */
namespace Gst;

/// <summary>
/// Owned handle wrapper of the native BinClass structure. Equality compares handles.
/// </summary>
public sealed class BinClass
{
	public Gst.Internal.BinClassOwnedHandle Handle { get; private set; }

	public BinClass(Gst.Internal.BinClassOwnedHandle handle) => Handle = handle;

	public BinClass() => Handle = Gst.Internal.BinClassOwnedHandle.Create();

	public bool Equals(BinClass? other)
	{
		if (other is null)
			return false;

		if (ReferenceEquals(this, other))
			return true;

		return Handle.Equals(other.Handle);
	}

	/// <summary>
	/// Null or an object of another type fails the pattern and yields false.
	/// </summary>
	public override bool Equals(object? obj)
		=> ReferenceEquals(this, obj)
		   || obj is BinClass other && Equals(other);

	public override int GetHashCode()
		=> Handle.GetHashCode();
}
