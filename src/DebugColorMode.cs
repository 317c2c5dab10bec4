/*
 * Managed form of GstDebugColorMode; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

public enum DebugColorMode : int
{
	/// <summary>
	/// Do not use colors in logs.
	/// </summary>
	Off = 0,
	/// <summary>
	/// Paint logs in a platform-specific way.
	/// </summary>
	On = 1,
	/// <summary>
	/// Paint logs with UNIX terminal color codes no matter what platform GStreamer is running on.
	/// </summary>
	Unix = 2
}
