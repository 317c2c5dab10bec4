/*
 * Managed form of GstQueryType; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// Standard predefined Query types
/// </summary>
public enum QueryType : int
{
	/// <summary>
	/// unknown query type
	/// </summary>
	Unknown = 0,
	/// <summary>
	/// current position in stream
	/// </summary>
	Position = 2563,
	/// <summary>
	/// total duration of the stream
	/// </summary>
	Duration = 5123,
	/// <summary>
	/// latency of stream
	/// </summary>
	Latency = 7683,
	/// <summary>
	/// current jitter of stream
	/// </summary>
	Jitter = 10243,
	/// <summary>
	/// current rate of the stream
	/// </summary>
	Rate = 12803,
	/// <summary>
	/// seeking capabilities
	/// </summary>
	Seeking = 15363,
	/// <summary>
	/// segment start/stop positions
	/// </summary>
	Segment = 17923,
	/// <summary>
	/// convert values between formats
	/// </summary>
	Convert = 20483,
	/// <summary>
	/// query supported formats for convert
	/// </summary>
	Formats = 23043,
	/// <summary>
	/// query available media for efficient seeking.
	/// </summary>
	Buffering = 28163,
	/// <summary>
	/// a custom application or element defined query.
	/// </summary>
	Custom = 30723,
	/// <summary>
	/// query the URI of the source or sink.
	/// </summary>
	Uri = 33283,
	/// <summary>
	/// the buffer allocation properties
	/// </summary>
	Allocation = 35846,
	/// <summary>
	/// the scheduling properties
	/// </summary>
	Scheduling = 38401,
	/// <summary>
	/// the accept caps query
	/// </summary>
	AcceptCaps = 40963,
	/// <summary>
	/// the caps query
	/// </summary>
	Caps = 43523,
	/// <summary>
	/// wait till all serialized data is consumed downstream
	/// </summary>
	Drain = 46086,
	/// <summary>
	/// query the pipeline-local context from downstream or upstream (since 1.2)
	/// </summary>
	Context = 48643,
	/// <summary>
	/// the bitrate query (since 1.16)
	/// </summary>
	Bitrate = 51202,
	/// <summary>
	/// Query stream selection capability.
	/// </summary>
	Selectable = 53763
}
