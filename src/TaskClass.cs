/*
 * Wraps a native TaskClass structure through an owned handle, either passed in or made by
 * TaskClassOwnedHandle.Create; Equals and GetHashCode both defer to that handle, so equal wrappers
 * always hash alike.
 */
namespace Gst;

/// <summary>
/// Owned handle wrapper of the native TaskClass structure. Equality compares handles.
/// </summary>
public sealed class TaskClass
{
	public Gst.Internal.TaskClassOwnedHandle Handle { get; private set; }

	public TaskClass(Gst.Internal.TaskClassOwnedHandle handle) => Handle = handle;

	public TaskClass() => Handle = Gst.Internal.TaskClassOwnedHandle.Create();

	public bool Equals(TaskClass? other)
	{
		if (other is null)
			return false;

		if (ReferenceEquals(this, other))
			return true;

		return Handle.Equals(other.Handle);
	}

	/// <summary>
	/// Returns false for null or any object that is not a TaskClass.
	/// </summary>
	public override bool Equals(object? obj)
		=> ReferenceEquals(this, obj)
		   || obj is TaskClass other && Equals(other);

	public override int GetHashCode()
		=> Handle.GetHashCode();
}
