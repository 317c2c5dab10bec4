/*
 * Managed form of GstStackTraceFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

[Version("1.12")]
[System.Flags]
public enum StackTraceFlags : uint
{
	/// <summary>
	/// Try to retrieve the minimum information available, which may be none on some platforms
	/// (Since: 1.18)
	/// </summary>
	None = 0,
	/// <summary>
	/// Try to retrieve as much information as possible, including source information when getting
	/// the stack trace
	/// </summary>
	Full = 1
}
