/*
 * Keeps a native handle, either passed in or made by the handle type's Create, and bases equality
 * and hashing on that handle alone.
 */
namespace Gst;

/// <summary>
/// Owned handle wrapper of the native TaskPoolClass structure. Equality compares handles.
/// </summary>
public sealed class TaskPoolClass
{
	public Gst.Internal.TaskPoolClassOwnedHandle Handle { get; private set; }

	public TaskPoolClass(Gst.Internal.TaskPoolClassOwnedHandle handle) => Handle = handle;

	public TaskPoolClass() => Handle = Gst.Internal.TaskPoolClassOwnedHandle.Create();

	public bool Equals(TaskPoolClass? other)
	{
		if (other is null)
			return false;

		if (ReferenceEquals(this, other))
			return true;

		return Handle.Equals(other.Handle);
	}

	/// <summary>
	/// Distinct wrappers whose handles compare equal are equal; null and other types are not.
	/// </summary>
	public override bool Equals(object? obj)
		=> ReferenceEquals(this, obj)
		   || obj is TaskPoolClass other && Equals(other);

	public override int GetHashCode()
		=> Handle.GetHashCode();
}
