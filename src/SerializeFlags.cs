/*
 * Managed form of GstSerializeFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

[Version("1.20")]
[System.Flags]
public enum SerializeFlags : uint
{
	/// <summary>
	/// No special flags specified.
	/// </summary>
	None = 0,
	/// <summary>
	/// Serialize using the old format for nested structures.
	/// </summary>
	BackwardCompat = 1,
	/// <summary>
	/// Serialization fails if a value cannot be serialized instead of using
	/// placeholder "NULL" value (e.g. pointers, objects).
	/// </summary>
	[Version("1.24")]
	Strict = 2
}
