/*
 * Wraps an owned handle to the native GhostPadClass structure, either passed in or newly created,
 * and bases equality and hashing on that handle, so two wrappers over equal handles compare equal.
 */
namespace Gst;

/// <summary>
/// Owned handle wrapper of the native GhostPadClass structure. Equality compares handles.
/// </summary>
public sealed class GhostPadClass
{
	public Gst.Internal.GhostPadClassOwnedHandle Handle { get; private set; }

	public GhostPadClass(Gst.Internal.GhostPadClassOwnedHandle handle) => Handle = handle;

	public GhostPadClass() => Handle = Gst.Internal.GhostPadClassOwnedHandle.Create();

	public bool Equals(GhostPadClass? other)
	{
		if (other is null)
			return false;

		if (ReferenceEquals(this, other))
			return true;

		return Handle.Equals(other.Handle);
	}

	/// <summary>
	/// Null and objects of any other type fail the pattern match and return false.
	/// </summary>
	public override bool Equals(object? obj)
		=> ReferenceEquals(this, obj)
		   || obj is GhostPadClass other && Equals(other);

	public override int GetHashCode()
		=> Handle.GetHashCode();
}
