/*
 * Managed form of GstEventTypeFlags; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// #GstEventTypeFlags indicate the aspects of the different #GstEventType values. You can get
/// the type flags of a #GstEventType with the gst_event_type_get_flags() function.
/// </summary>
[System.Flags]
public enum EventTypeFlags : uint
{
	/// <summary>
	/// Set if the event can travel upstream.
	/// </summary>
	Upstream = 1,
	/// <summary>
	/// Set if the event can travel downstream.
	/// </summary>
	Downstream = 2,
	/// <summary>
	/// Set if the event should be serialized with data flow.
	/// </summary>
	Serialized = 4,
	/// <summary>
	/// Set if the event is sticky on the pads.
	/// </summary>
	Sticky = 8,
	/// <summary>
	/// Multiple sticky events can be on a pad, each identified by the event name.
	/// </summary>
	StickyMulti = 16
}
