/*
 * Managed form of GstElementFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The standard flags that an element may have.
/// </summary>
[System.Flags]
public enum ElementFlags : uint
{
	/// <summary>
	/// ignore state changes from parent
	/// </summary>
	LockedState = 16,
	/// <summary>
	/// the element is a sink
	/// </summary>
	Sink = 32,
	/// <summary>
	/// the element is a source.
	/// </summary>
	Source = 64,
	/// <summary>
	/// the element can provide a clock
	/// </summary>
	ProvideClock = 128,
	/// <summary>
	/// the element requires a clock
	/// </summary>
	RequireClock = 256,
	/// <summary>
	/// the element can use an index
	/// </summary>
	Indexable = 512,
	/// <summary>
	/// offset to define more flags
	/// </summary>
	Last = 16384
}
