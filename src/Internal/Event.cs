/*
 * Declares P/Invoke bindings to the native GStreamer event functions in the library named "Gst":
 * constructors, accessors, parsers, setters and reference counting. Constructors return
 * EventOwnedHandle, so the new event is dropped through the boxed free of the event GType when
 * that handle is released. Accessors, parsers and setters take the base EventHandle, so either an
 * owned or an unowned handle can be passed. A typical flow builds an event with a New method, may
 * stamp it with SetSeqnum or SetGroupId, and reads it back on the receiving side with the matching
 * Parse method. Entry points are resolved on first call, so a Version-tagged one called against an
 * older native library raises EntryPointNotFoundException.
 */
namespace Gst.Internal {
    using System;
    using System.Runtime.InteropServices;
    
    public class Event {
        
        /// <summary>
        /// Sizes are in units of format, and ParseBufferSize returns the same four values.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_new_buffer_size")]
        public static extern Gst.Internal.EventOwnedHandle NewBufferSize(Gst.Format format, long minsize, long maxsize, bool async);
        
        /// <summary>
        /// The caps are not handed over: GStreamer takes its own reference, so the caller's
        /// CapsHandle stays valid and is still released by the caller.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_new_caps")]
        public static extern Gst.Internal.EventOwnedHandle NewCaps(Gst.Internal.CapsHandle caps);
        
        /// <summary>
        /// The structure goes in as an unowned handle because GStreamer takes it over (transfer
        /// full), so the caller must not free or keep changing it after this call.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_new_custom")]
        public static extern Gst.Internal.EventOwnedHandle NewCustom(Gst.EventType type, Gst.Internal.StructureUnownedHandle structure);
        
        [DllImport("Gst", EntryPoint="gst_event_new_eos")]
        public static extern Gst.Internal.EventOwnedHandle NewEos();
        
        [DllImport("Gst", EntryPoint="gst_event_new_flush_start")]
        public static extern Gst.Internal.EventOwnedHandle NewFlushStart();
        
        /// <summary>
        /// Flush start and flush stop are sent as a pair. With resetTime true, downstream resets
        /// running time to zero after the flush.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_new_flush_stop")]
        public static extern Gst.Internal.EventOwnedHandle NewFlushStop(bool resetTime);
        
        /// <summary>
        /// Announces that no data arrives for duration starting at timestamp. ParseGap reads both
        /// back, and the gap-flag calls tag the event further.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_new_gap")]
        public static extern Gst.Internal.EventOwnedHandle NewGap(Gst.ClockTime timestamp, Gst.ClockTime duration);
        
        /// <summary>
        /// rateMultiplier scales the current segment rate without a flushing seek. For example, 2.0
        /// on a segment at rate 1.0 gives an effective rate of 2.0.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_new_instant_rate_change")]
        [Version("1.18")]
        public static extern Gst.Internal.EventOwnedHandle NewInstantRateChange(double rateMultiplier, Gst.SegmentFlags newFlags);
        
        [DllImport("Gst", EntryPoint="gst_event_new_instant_rate_sync_time")]
        [Version("1.18")]
        public static extern Gst.Internal.EventOwnedHandle NewInstantRateSyncTime(double rateMultiplier, Gst.ClockTime runningTime, Gst.ClockTime upstreamRunningTime);
        
        [DllImport("Gst", EntryPoint="gst_event_new_latency")]
        public static extern Gst.Internal.EventOwnedHandle NewLatency(Gst.ClockTime latency);
        
        /// <summary>
        /// As with NewCustom, GStreamer takes over the structure, hence the unowned handle.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_new_navigation")]
        public static extern Gst.Internal.EventOwnedHandle NewNavigation(Gst.Internal.StructureUnownedHandle structure);
        
        /// <summary>
        /// systemId and origin are marshalled as non-null UTF-8 strings. The buffer is only read,
        /// so the caller keeps ownership of data.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_new_protection")]
        [Version("1.6")]
        public static extern Gst.Internal.EventOwnedHandle NewProtection(GLib.Internal.NonNullableUtf8StringHandle systemId, Gst.Internal.BufferHandle data, GLib.Internal.NonNullableUtf8StringHandle origin);
        
        /// <summary>
        /// diff is signed: negative means the buffer was early and positive means it was late.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_new_qos")]
        public static extern Gst.Internal.EventOwnedHandle NewQos(Gst.QOSType type, double proportion, Gst.ClockTimeDiff diff, Gst.ClockTime timestamp);
        
        [DllImport("Gst", EntryPoint="gst_event_new_reconfigure")]
        public static extern Gst.Internal.EventOwnedHandle NewReconfigure();
        
        /// <summary>
        /// start and stop are in units of format and are applied as startType and stopType say. A
        /// stop type of none with stop -1 leaves the stop position unchanged.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_new_seek")]
        public static extern Gst.Internal.EventOwnedHandle NewSeek(double rate, Gst.Format format, Gst.SeekFlags flags, Gst.SeekType startType, long start, Gst.SeekType stopType, long stop);
        
        /// <summary>
        /// The segment is copied into the event, so the caller's segment can be changed or freed
        /// afterwards. CopySegment reads it back out.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_new_segment")]
        public static extern Gst.Internal.EventOwnedHandle NewSegment(Gst.Internal.SegmentHandle segment);
        
        [DllImport("Gst", EntryPoint="gst_event_new_segment_done")]
        public static extern Gst.Internal.EventOwnedHandle NewSegmentDone(Gst.Format format, long position);
        
        /// <summary>
        /// streams is a GLib list of stream-id strings. The list is only read.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_new_select_streams")]
        [Version("1.10")]
        public static extern Gst.Internal.EventOwnedHandle NewSelectStreams(GLib.Internal.ListHandle streams);
        
        [DllImport("Gst", EntryPoint="gst_event_new_sink_message")]
        public static extern Gst.Internal.EventOwnedHandle NewSinkMessage(GLib.Internal.NonNullableUtf8StringHandle name, Gst.Internal.MessageHandle msg);
        
        [DllImport("Gst", EntryPoint="gst_event_new_step")]
        public static extern Gst.Internal.EventOwnedHandle NewStep(Gst.Format format, ulong amount, double rate, bool flush, bool intermediate);
        
        [DllImport("Gst", EntryPoint="gst_event_new_stream_collection")]
        [Version("1.10")]
        public static extern Gst.Internal.EventOwnedHandle NewStreamCollection(System.IntPtr collection);
        
        [DllImport("Gst", EntryPoint="gst_event_new_stream_group_done")]
        [Version("1.10")]
        public static extern Gst.Internal.EventOwnedHandle NewStreamGroupDone(uint groupId);
        
        /// <summary>
        /// Group id and stream flags are attached afterwards with SetGroupId and SetStreamFlags.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_new_stream_start")]
        public static extern Gst.Internal.EventOwnedHandle NewStreamStart(GLib.Internal.NonNullableUtf8StringHandle streamId);
        
        /// <summary>
        /// The tag list goes in unowned because GStreamer takes it over (transfer full).
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_new_tag")]
        public static extern Gst.Internal.EventOwnedHandle NewTag(Gst.Internal.TagListUnownedHandle taglist);
        
        [DllImport("Gst", EntryPoint="gst_event_new_toc")]
        public static extern Gst.Internal.EventOwnedHandle NewToc(Gst.Internal.TocHandle toc, bool updated);
        
        [DllImport("Gst", EntryPoint="gst_event_new_toc_select")]
        public static extern Gst.Internal.EventOwnedHandle NewTocSelect(GLib.Internal.NonNullableUtf8StringHandle uid);
        
        /// <summary>
        /// The result is a pointer-sized raw GType. EventOwnedHandle casts it to GObject.Type for
        /// its boxed copy and free.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_get_type")]
        public static extern System.UIntPtr GetGType();
        
        [DllImport("Gst", EntryPoint="gst_event_copy")]
        public static extern Gst.Internal.EventOwnedHandle Copy(Gst.Internal.EventHandle @event);
        
        /// <summary>
        /// Expects a segment event. Its segment is copied into the caller-supplied segment memory.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_copy_segment")]
        public static extern void CopySegment(Gst.Internal.EventHandle @event, Gst.Internal.SegmentHandle segment);
        
        /// <summary>
        /// Signed nanosecond offset added to the running time of the event; zero means no
        /// adjustment.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_get_running_time_offset")]
        [Version("1.4")]
        public static extern long GetRunningTimeOffset(Gst.Internal.EventHandle @event);
        
        /// <summary>
        /// Related events, such as a seek and the flush and segment events it triggers, share one
        /// sequence number, which SetSeqnum assigns.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_get_seqnum")]
        public static extern uint GetSeqnum(Gst.Internal.EventHandle @event);
        
        /// <summary>
        /// The structure stays owned by the event, hence the unowned handle. It is valid only while
        /// the event lives, and it is null for an event without a structure.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_get_structure")]
        public static extern Gst.Internal.StructureUnownedHandle GetStructure(Gst.Internal.EventHandle @event);
        
        /// <summary>
        /// Compares name with the name of the event's structure. It returns false when there is no
        /// structure.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_has_name")]
        public static extern bool HasName(Gst.Internal.EventHandle @event, GLib.Internal.NonNullableUtf8StringHandle name);
        
        [DllImport("Gst", EntryPoint="gst_event_has_name_id")]
        [Version("1.18")]
        public static extern bool HasNameId(Gst.Internal.EventHandle @event, GLib.Quark name);
        
        /// <summary>
        /// Like every Parse method here, it reads back what its New counterpart stored and expects
        /// an event of that type.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_parse_buffer_size")]
        public static extern void ParseBufferSize(Gst.Internal.EventHandle @event, out Gst.Format format, out long minsize, out long maxsize, out bool async);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_flush_stop")]
        public static extern void ParseFlushStop(Gst.Internal.EventHandle @event, out bool resetTime);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_gap")]
        public static extern void ParseGap(Gst.Internal.EventHandle @event, out Gst.ClockTime timestamp, out Gst.ClockTime duration);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_gap_flags")]
        [Version("1.20")]
        public static extern void ParseGapFlags(Gst.Internal.EventHandle @event, out Gst.GapFlags flags);
        
        /// <summary>
        /// Returns false when the stream-start event carries no group id; groupId then means
        /// nothing.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_parse_group_id")]
        [Version("1.2")]
        public static extern bool ParseGroupId(Gst.Internal.EventHandle @event, out uint groupId);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_instant_rate_change")]
        [Version("1.18")]
        public static extern void ParseInstantRateChange(Gst.Internal.EventHandle @event, out double rateMultiplier, out Gst.SegmentFlags newFlags);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_instant_rate_sync_time")]
        [Version("1.18")]
        public static extern void ParseInstantRateSyncTime(Gst.Internal.EventHandle @event, out double rateMultiplier, out Gst.ClockTime runningTime, out Gst.ClockTime upstreamRunningTime);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_latency")]
        public static extern void ParseLatency(Gst.Internal.EventHandle @event, out Gst.ClockTime latency);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_qos")]
        public static extern void ParseQos(Gst.Internal.EventHandle @event, out Gst.QOSType type, out double proportion, out Gst.ClockTimeDiff diff, out Gst.ClockTime timestamp);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_seek")]
        public static extern void ParseSeek(Gst.Internal.EventHandle @event, out double rate, out Gst.Format format, out Gst.SeekFlags flags, out Gst.SeekType startType, out long start, out Gst.SeekType stopType, out long stop);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_seek_trickmode_interval")]
        [Version("1.16")]
        public static extern void ParseSeekTrickmodeInterval(Gst.Internal.EventHandle @event, out Gst.ClockTime interval);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_segment_done")]
        public static extern void ParseSegmentDone(Gst.Internal.EventHandle @event, out Gst.Format format, out long position);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_step")]
        public static extern void ParseStep(Gst.Internal.EventHandle @event, out Gst.Format format, out ulong amount, out double rate, out bool flush, out bool intermediate);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_stream")]
        [Version("1.10")]
        public static extern void ParseStream(Gst.Internal.EventHandle @event, out System.IntPtr stream);
        
        /// <summary>
        /// As with ParseStream, the result is a raw pointer carrying a new reference (transfer
        /// full) that nothing here releases automatically.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_parse_stream_collection")]
        [Version("1.10")]
        public static extern void ParseStreamCollection(Gst.Internal.EventHandle @event, out System.IntPtr collection);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_stream_flags")]
        [Version("1.2")]
        public static extern void ParseStreamFlags(Gst.Internal.EventHandle @event, out Gst.StreamFlags flags);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_stream_group_done")]
        [Version("1.10")]
        public static extern void ParseStreamGroupDone(Gst.Internal.EventHandle @event, out uint groupId);
        
        /// <summary>
        /// The stream id points into the event and is valid only while the event lives, hence the
        /// unowned string handle.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_parse_stream_start")]
        public static extern void ParseStreamStart(Gst.Internal.EventHandle @event, out GLib.Internal.NonNullableUtf8StringUnownedHandle streamId);
        
        /// <summary>
        /// The TOC comes back as a new reference that the owned handle releases. updated reports
        /// the flag given to NewToc.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_parse_toc")]
        public static extern void ParseToc(Gst.Internal.EventHandle @event, out Gst.Internal.TocOwnedHandle toc, out bool updated);
        
        [DllImport("Gst", EntryPoint="gst_event_parse_toc_select")]
        public static extern void ParseTocSelect(Gst.Internal.EventHandle @event, out GLib.Internal.NonNullableUtf8StringOwnedHandle uid);
        
        /// <summary>
        /// Adds a reference and returns a second owned handle to the same event, not a copy.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_ref")]
        public static extern Gst.Internal.EventOwnedHandle Ref(Gst.Internal.EventHandle @event);
        
        [DllImport("Gst", EntryPoint="gst_event_set_gap_flags")]
        [Version("1.20")]
        public static extern void SetGapFlags(Gst.Internal.EventHandle @event, Gst.GapFlags flags);
        
        [DllImport("Gst", EntryPoint="gst_event_set_group_id")]
        [Version("1.2")]
        public static extern void SetGroupId(Gst.Internal.EventHandle @event, uint groupId);
        
        [DllImport("Gst", EntryPoint="gst_event_set_running_time_offset")]
        [Version("1.4")]
        public static extern void SetRunningTimeOffset(Gst.Internal.EventHandle @event, long offset);
        
        [DllImport("Gst", EntryPoint="gst_event_set_seek_trickmode_interval")]
        [Version("1.16")]
        public static extern void SetSeekTrickmodeInterval(Gst.Internal.EventHandle @event, Gst.ClockTime interval);
        
        [DllImport("Gst", EntryPoint="gst_event_set_seqnum")]
        public static extern void SetSeqnum(Gst.Internal.EventHandle @event, uint seqnum);
        
        [DllImport("Gst", EntryPoint="gst_event_set_stream")]
        [Version("1.10")]
        public static extern void SetStream(Gst.Internal.EventHandle @event, System.IntPtr stream);
        
        [DllImport("Gst", EntryPoint="gst_event_set_stream_flags")]
        [Version("1.2")]
        public static extern void SetStreamFlags(Gst.Internal.EventHandle @event, Gst.StreamFlags flags);
        
        /// <summary>
        /// Takes an unowned handle so that dropping the reference here does not cause a SafeHandle
        /// to release it again.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_unref")]
        public static extern void Unref(Gst.Internal.EventUnownedHandle @event);
        
        /// <summary>
        /// Unlike GetStructure, this expects a writable event and creates an empty structure when
        /// none exists, so the result can be changed in place.
        /// </summary>
        [DllImport("Gst", EntryPoint="gst_event_writable_structure")]
        public static extern Gst.Internal.StructureUnownedHandle WritableStructure(Gst.Internal.EventHandle @event);
    }
}
