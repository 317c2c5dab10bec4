/*
 * Managed form of GstMessageType; the values are the C values, so it is passed to and from native
 * code as it is.
 */
namespace Gst;

/// <summary>
/// The different message types that are available.
/// </summary>
[System.Flags]
public enum MessageType : uint
{
	/// <summary>
	/// an undefined message
	/// </summary>
	Unknown = 0,
	/// <summary>
	/// end-of-stream reached in a pipeline. The application will only receive this message in the
	/// PLAYING state and every time it sets a pipeline to PLAYING that is in the EOS state. The
	/// application can perform a flushing seek in the pipeline, which will undo the EOS state
	/// again.
	/// </summary>
	Eos = 1,
	/// <summary>
	/// an error occurred. When the application receives an error message it should stop playback of
	/// the pipeline and not assume that more data will be played. It is possible to specify a
	/// redirection url to the error messages by setting a `redirect-location` field into the error
	/// message, application or high level bins might use the information as required.
	/// </summary>
	Error = 2,
	/// <summary>
	/// a warning occurred.
	/// </summary>
	Warning = 4,
	/// <summary>
	/// an info message occurred
	/// </summary>
	Info = 8,
	/// <summary>
	/// a tag was found.
	/// </summary>
	Tag = 16,
	/// <summary>
	/// the pipeline is buffering. When the application receives a buffering message in the PLAYING
	/// state for a non-live pipeline it must PAUSE the pipeline until the buffering completes, when
	/// the percentage field in the message is 100%. For live pipelines, no action must be performed
	/// and the buffering percentage can be used to inform the user about the progress.
	/// </summary>
	Buffering = 32,
	/// <summary>
	/// a state change happened
	/// </summary>
	StateChanged = 64,
	/// <summary>
	/// an element changed state in a streaming thread. This message is deprecated.
	/// </summary>
	StateDirty = 128,
	/// <summary>
	/// a stepping operation finished.
	/// </summary>
	StepDone = 256,
	/// <summary>
	/// an element notifies its capability of providing a clock. This message is used internally and
	/// never forwarded to the application.
	/// </summary>
	ClockProvide = 512,
	/// <summary>
	/// The current clock as selected by the pipeline became unusable. The pipeline will select a
	/// new clock on the next PLAYING state change. The application should set the pipeline to
	/// PAUSED and back to PLAYING when this message is received.
	/// </summary>
	ClockLost = 1024,
	/// <summary>
	/// a new clock was selected in the pipeline.
	/// </summary>
	NewClock = 2048,
	/// <summary>
	/// the structure of the pipeline changed. This message is used internally and never forwarded
	/// to the application.
	/// </summary>
	StructureChange = 4096,
	/// <summary>
	/// status about a stream, emitted when it starts, stops, errors, etc..
	/// </summary>
	StreamStatus = 8192,
	/// <summary>
	/// message posted by the application, possibly via an application-specific element.
	/// </summary>
	Application = 16384,
	/// <summary>
	/// element-specific message, see the specific element's documentation
	/// </summary>
	Element = 32768,
	/// <summary>
	/// pipeline started playback of a segment. This message is used internally and never forwarded
	/// to the application.
	/// </summary>
	SegmentStart = 65536,
	/// <summary>
	/// pipeline completed playback of a segment. This message is forwarded to the application after
	/// all elements that posted @GST_MESSAGE_SEGMENT_START posted a GST_MESSAGE_SEGMENT_DONE
	/// message.
	/// </summary>
	SegmentDone = 131072,
	/// <summary>
	/// The duration of a pipeline changed. The application can get the new duration with a duration
	/// query.
	/// </summary>
	DurationChanged = 262144,
	/// <summary>
	/// Posted by elements when their latency changes. The application should recalculate and
	/// distribute a new latency.
	/// </summary>
	Latency = 524288,
	/// <summary>
	/// Posted by elements when they start an ASYNC #GstStateChange. This message is not forwarded
	/// to the application but is used internally.
	/// </summary>
	AsyncStart = 1048576,
	/// <summary>
	/// Posted by elements when they complete an ASYNC #GstStateChange. The application will only
	/// receive this message from the toplevel pipeline.
	/// </summary>
	AsyncDone = 2097152,
	/// <summary>
	/// Posted by elements when they want the pipeline to change state. This message is a suggestion
	/// to the application which can decide to perform the state change on (part of) the pipeline.
	/// </summary>
	RequestState = 4194304,
	/// <summary>
	/// A stepping operation was started.
	/// </summary>
	StepStart = 8388608,
	/// <summary>
	/// A buffer was dropped or an element changed its processing strategy for Quality of Service
	/// reasons.
	/// </summary>
	Qos = 16777216,
	/// <summary>
	/// A progress message.
	/// </summary>
	Progress = 33554432,
	/// <summary>
	/// A new table of contents (TOC) was found or previously found TOC was updated.
	/// </summary>
	Toc = 67108864,
	/// <summary>
	/// Message to request resetting the pipeline's running time from the pipeline. This is an
	/// internal message which applications will likely never receive.
	/// </summary>
	ResetTime = 134217728,
	/// <summary>
	/// Message indicating start of a new stream. Useful e.g. when using playbin in gapless playback
	/// mode, to get notified when the next title actually starts playing (which will be some time
	/// after the URI for the next title has been set).
	/// </summary>
	StreamStart = 268435456,
	/// <summary>
	/// Message indicating that an element wants a specific context (Since: 1.2)
	/// </summary>
	NeedContext = 536870912,
	/// <summary>
	/// Message indicating that an element created a context (Since: 1.2)
	/// </summary>
	HaveContext = 1073741824,
	/// <summary>
	/// Message is an extended message type (see below). These extended message IDs can't be used
	/// directly with mask-based API like gst_bus_poll() or gst_bus_timed_pop_filtered(), but you
	/// can still filter for GST_MESSAGE_EXTENDED and then check the result for the specific type.
	/// (Since: 1.4)
	/// </summary>
	Extended = 2147483648,
	/// <summary>
	/// Message indicating a #GstDevice was added to a #GstDeviceProvider (Since: 1.4)
	/// </summary>
	DeviceAdded = 2147483649,
	/// <summary>
	/// Message indicating a #GstDevice was removed from a #GstDeviceProvider (Since: 1.4)
	/// </summary>
	DeviceRemoved = 2147483650,
	/// <summary>
	/// Message indicating a #GObject property has changed (Since: 1.10)
	/// </summary>
	PropertyNotify = 2147483651,
	/// <summary>
	/// Message indicating a new #GstStreamCollection is available (Since: 1.10)
	/// </summary>
	StreamCollection = 2147483652,
	/// <summary>
	/// Message indicating the active selection of #GstStreams has changed (Since: 1.10)
	/// </summary>
	StreamsSelected = 2147483653,
	/// <summary>
	/// Message indicating to request the application to try to play the given URL(s). Useful if for
	/// example a HTTP 302/303 response is received with a non-HTTP URL inside. (Since: 1.10)
	/// </summary>
	Redirect = 2147483654,
	/// <summary>
	/// Message indicating a #GstDevice was changed a #GstDeviceProvider (Since: 1.16)
	/// </summary>
	DeviceChanged = 2147483655,
	/// <summary>
	/// Message sent by elements to request the running time from the pipeline when an instant rate
	/// change should be applied (which may be in the past when the answer arrives). (Since: 1.18)
	/// </summary>
	InstantRateRequest = 2147483656,
	/// <summary>
	/// mask for all of the above messages.
	/// </summary>
	Any = 4294967295
}
