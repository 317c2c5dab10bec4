/*
 * Managed form of GstPadMode; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The status of a GstPad. After activating a pad, which usually happens when the parent
/// element goes from READY to PAUSED, the GstPadMode defines if the pad operates in push or
/// pull mode.
/// </summary>
public enum PadMode : int
{
	/// <summary>
	/// Pad will not handle dataflow
	/// </summary>
	None = 0,
	/// <summary>
	/// Pad handles dataflow in downstream push mode
	/// </summary>
	Push = 1,
	/// <summary>
	/// Pad handles dataflow in upstream pull mode
	/// </summary>
	Pull = 2
}
