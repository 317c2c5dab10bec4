/*
 * The native form of GstPadMode that the import declarations in Gst.Internal name; it has
 * the same values as Gst.PadMode, so a cast converts between the two.
 */
namespace Gst.Internal;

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
