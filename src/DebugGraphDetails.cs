/*
 * Managed form of GstDebugGraphDetails; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// Available details for pipeline graphs produced by GST_DEBUG_BIN_TO_DOT_FILE() and
/// GST_DEBUG_BIN_TO_DOT_FILE_WITH_TS().
/// </summary>
[System.Flags]
public enum DebugGraphDetails : uint
{
	/// <summary>
	/// show caps-name on edges
	/// </summary>
	MediaType = 1,
	/// <summary>
	/// show caps-details on edges
	/// </summary>
	CapsDetails = 2,
	/// <summary>
	/// show modified parameters on elements
	/// </summary>
	NonDefaultParams = 4,
	/// <summary>
	/// show element states
	/// </summary>
	States = 8,
	/// <summary>
	/// show full element parameter values even if they are very long
	/// </summary>
	FullParams = 16,
	/// <summary>
	/// show all the typical details that one might want
	/// </summary>
	All = 15,
	/// <summary>
	/// show all details regardless of how large or verbose they make the resulting output
	/// </summary>
	Verbose = 4294967295
}
