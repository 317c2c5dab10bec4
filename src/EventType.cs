/*
 * Managed form of GstEventType; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// #GstEventType lists the standard event types that can be sent in a pipeline.
/// </summary>
public enum EventType : int
{
	/// <summary>
	/// unknown event.
	/// </summary>
	Unknown = 0,
	/// <summary>
	/// Start a flush operation. This event clears all data from the pipeline and unblock all
	/// streaming threads.
	/// </summary>
	FlushStart = 2563,
	/// <summary>
	/// Stop a flush operation. This event resets the running-time of the pipeline.
	/// </summary>
	FlushStop = 5127,
	/// <summary>
	/// Event to mark the start of a new stream. Sent before any other serialized event and only
	/// sent at the start of a new stream, not after flushing seeks.
	/// </summary>
	StreamStart = 10254,
	/// <summary>
	/// #GstCaps event. Notify the pad of a new media type.
	/// </summary>
	Caps = 12814,
	/// <summary>
	/// A new media segment follows in the dataflow. The segment events contains information for
	/// clipping buffers and converting buffer timestamps to running-time and stream-time.
	/// </summary>
	Segment = 17934,
	/// <summary>
	/// A new #GstStreamCollection is available (Since: 1.10)
	/// </summary>
	StreamCollection = 19230,
	/// <summary>
	/// A new set of metadata tags has been found in the stream.
	/// </summary>
	Tag = 20510,
	/// <summary>
	/// Notification of buffering requirements. Currently not used yet.
	/// </summary>
	Buffersize = 23054,
	/// <summary>
	/// An event that sinks turn into a message. Used to send messages that should be emitted in
	/// sync with rendering.
	/// </summary>
	SinkMessage = 25630,
	/// <summary>
	/// Indicates that there is no more data for the stream group ID in the message. Sent before EOS
	/// in some instances and should be handled mostly the same. (Since: 1.10)
	/// </summary>
	StreamGroupDone = 26894,
	/// <summary>
	/// End-Of-Stream. No more data is to be expected to follow without either a STREAM_START event,
	/// or a FLUSH_STOP and a SEGMENT event.
	/// </summary>
	Eos = 28174,
	/// <summary>
	/// An event which indicates that a new table of contents (TOC) was found or updated.
	/// </summary>
	Toc = 30750,
	/// <summary>
	/// An event which indicates that new or updated encryption information has been found in the
	/// stream.
	/// </summary>
	Protection = 33310,
	/// <summary>
	/// Marks the end of a segment playback.
	/// </summary>
	SegmentDone = 38406,
	/// <summary>
	/// Marks a gap in the datastream.
	/// </summary>
	Gap = 40966,
	/// <summary>
	/// Notify downstream that a playback rate override should be applied as soon as possible.
	/// (Since: 1.18)
	/// </summary>
	InstantRateChange = 46090,
	/// <summary>
	/// A quality message. Used to indicate to upstream elements that the downstream elements should
	/// adjust their processing rate.
	/// </summary>
	Qos = 48641,
	/// <summary>
	/// A request for a new playback position and rate.
	/// </summary>
	Seek = 51201,
	/// <summary>
	/// Navigation events are usually used for communicating user requests, such as mouse or
	/// keyboard movements, to upstream elements.
	/// </summary>
	Navigation = 53761,
	/// <summary>
	/// Notification of new latency adjustment. Sinks will use the latency information to adjust
	/// their synchronisation.
	/// </summary>
	Latency = 56321,
	/// <summary>
	/// A request for stepping through the media. Sinks will usually execute the step operation.
	/// </summary>
	Step = 58881,
	/// <summary>
	/// A request for upstream renegotiating caps and reconfiguring.
	/// </summary>
	Reconfigure = 61441,
	/// <summary>
	/// A request for a new playback position based on TOC entry's UID.
	/// </summary>
	TocSelect = 64001,
	/// <summary>
	/// A request to select one or more streams (Since: 1.10)
	/// </summary>
	SelectStreams = 66561,
	/// <summary>
	/// Sent by the pipeline to notify elements that handle the instant-rate-change event about the
	/// running-time when the rate multiplier should be applied (or was applied). (Since: 1.18)
	/// </summary>
	InstantRateSyncTime = 66817,
	/// <summary>
	/// Upstream custom event
	/// </summary>
	CustomUpstream = 69121,
	/// <summary>
	/// Downstream custom event that travels in the data flow.
	/// </summary>
	CustomDownstream = 71686,
	/// <summary>
	/// Custom out-of-band downstream event.
	/// </summary>
	CustomDownstreamOob = 74242,
	/// <summary>
	/// Custom sticky downstream event.
	/// </summary>
	CustomDownstreamSticky = 76830,
	/// <summary>
	/// Custom upstream or downstream event. In-band when travelling downstream.
	/// </summary>
	CustomBoth = 79367,
	/// <summary>
	/// Custom upstream or downstream out-of-band event.
	/// </summary>
	CustomBothOob = 81923
}
