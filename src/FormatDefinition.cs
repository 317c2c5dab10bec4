/*
 * Wraps one owned native format definition handle, either passed in or made fresh by Create;
 * Equals and GetHashCode both defer to that handle, so wrappers over equal handles compare equal
 * and hash alike.
 */
namespace Gst;

/// <summary>
/// A format definition. Owned handle wrapper; equality compares handles.
/// </summary>
public sealed class FormatDefinition
{
	public Gst.Internal.FormatDefinitionOwnedHandle Handle { get; private set; }

	public FormatDefinition(Gst.Internal.FormatDefinitionOwnedHandle handle) => Handle = handle;

	public FormatDefinition() => Handle = Gst.Internal.FormatDefinitionOwnedHandle.Create();

	public bool Equals(FormatDefinition? other)
	{
		if (other is null)
			return false;

		if (ReferenceEquals(this, other))
			return true;

		return Handle.Equals(other.Handle);
	}

	/// <summary>
	/// Null or any object of another type gives false.
	/// </summary>
	public override bool Equals(object? obj)
		=> ReferenceEquals(this, obj)
		   || obj is FormatDefinition other && Equals(other);

	public override int GetHashCode()
		=> Handle.GetHashCode();
}
