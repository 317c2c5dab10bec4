/*
 * Managed form of GstPadProbeType; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The different probing types that can occur. When either one of @GST_PAD_PROBE_TYPE_IDLE or
/// @GST_PAD_PROBE_TYPE_BLOCK is used, the probe will be a blocking probe.
/// </summary>
[System.Flags]
public enum PadProbeType : uint
{
	/// <summary>
	/// invalid probe type
	/// </summary>
	Invalid = 0,
	/// <summary>
	/// probe idle pads and block while the callback is called
	/// </summary>
	Idle = 1,
	/// <summary>
	/// probe and block pads
	/// </summary>
	Block = 2,
	/// <summary>
	/// probe buffers
	/// </summary>
	Buffer = 16,
	/// <summary>
	/// probe buffer lists
	/// </summary>
	BufferList = 32,
	/// <summary>
	/// probe downstream events
	/// </summary>
	EventDownstream = 64,
	/// <summary>
	/// probe upstream events
	/// </summary>
	EventUpstream = 128,
	/// <summary>
	/// probe flush events. This probe has to be explicitly enabled and is not included in the
	/// @@GST_PAD_PROBE_TYPE_EVENT_DOWNSTREAM or @@GST_PAD_PROBE_TYPE_EVENT_UPSTREAM probe types.
	/// </summary>
	EventFlush = 256,
	/// <summary>
	/// probe downstream queries
	/// </summary>
	QueryDownstream = 512,
	/// <summary>
	/// probe upstream queries
	/// </summary>
	QueryUpstream = 1024,
	/// <summary>
	/// probe push
	/// </summary>
	Push = 4096,
	/// <summary>
	/// probe pull
	/// </summary>
	Pull = 8192,
	/// <summary>
	/// probe and block at the next opportunity, at data flow or when idle
	/// </summary>
	Blocking = 3,
	/// <summary>
	/// probe downstream data (buffers, buffer lists, and events)
	/// </summary>
	DataDownstream = 112,
	/// <summary>
	/// probe upstream data (events)
	/// </summary>
	DataUpstream = 128,
	/// <summary>
	/// probe upstream and downstream data (buffers, buffer lists, and events)
	/// </summary>
	DataBoth = 240,
	/// <summary>
	/// probe and block downstream data (buffers, buffer lists, and events)
	/// </summary>
	BlockDownstream = 114,
	/// <summary>
	/// probe and block upstream data (events)
	/// </summary>
	BlockUpstream = 130,
	/// <summary>
	/// probe upstream and downstream events
	/// </summary>
	EventBoth = 192,
	/// <summary>
	/// probe upstream and downstream queries
	/// </summary>
	QueryBoth = 1536,
	/// <summary>
	/// probe upstream events and queries and downstream buffers, buffer lists, events and queries
	/// </summary>
	AllBoth = 1776,
	/// <summary>
	/// probe push and pull
	/// </summary>
	Scheduling = 12288
}
