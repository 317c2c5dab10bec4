/*
 * Managed form of GstTaskState; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The different states a task can be in
/// </summary>
public enum TaskState : int
{
	/// <summary>
	/// the task is started and running
	/// </summary>
	Started = 0,
	/// <summary>
	/// the task is stopped
	/// </summary>
	Stopped = 1,
	/// <summary>
	/// the task is paused
	/// </summary>
	Paused = 2
}
