/*
 * Managed form of GstQOSType; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The different types of QoS events that can be given to the gst_event_new_qos() method.
/// </summary>
public enum QOSType : int
{
	/// <summary>
	/// The QoS event type that is produced when upstream elements are producing data too quickly
	/// and the element can't keep up processing the data. Upstream should reduce their production
	/// rate. This type is also used when buffers arrive early or in time.
	/// </summary>
	Overflow = 0,
	/// <summary>
	/// The QoS event type that is produced when upstream elements are producing data too slowly and
	/// need to speed up their production rate.
	/// </summary>
	Underflow = 1,
	/// <summary>
	/// The QoS event type that is produced when the application enabled throttling to limit the
	/// data rate.
	/// </summary>
	Throttle = 2
}
