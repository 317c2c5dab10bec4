/*
 * Managed form of GstParseFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// Parsing options.
/// </summary>
[System.Flags]
public enum ParseFlags : uint
{
	/// <summary>
	/// Do not use any special parsing options.
	/// </summary>
	None = 0,
	/// <summary>
	/// Always return %NULL when an error occurs (default behaviour is to return partially
	/// constructed bins or elements in some cases)
	/// </summary>
	FatalErrors = 1,
	/// <summary>
	/// If a bin only has a single element, just return the element.
	/// </summary>
	NoSingleElementBins = 2,
	/// <summary>
	/// If more than one toplevel element is described by the pipeline description string, put them
	/// in a #GstBin instead of a #GstPipeline. (Since: 1.10)
	/// </summary>
	PlaceInBin = 4
}
