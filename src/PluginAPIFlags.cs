/*
 * Managed form of GstPluginAPIFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

[Version("1.18")]
[System.Flags]
public enum PluginAPIFlags : uint
{
	/// <summary>
	/// Ignore enum members when generating the plugins cache. This is useful if the members of the
	/// enum are generated dynamically, in order not to expose incorrect documentation to the end
	/// user.
	/// </summary>
	Members = 1
}
