/*
 * Declares native gst_query_* entry points that build, read, write and count the parts of a
 * GstQuery through marshaled handles. The New* constructors, Copy and Ref return a
 * QueryOwnedHandle, so the managed side drops the reference it receives when that handle is
 * released. Parse* calls fill out parameters, returning caps, structures and contexts as unowned
 * handles that borrow from the query, while Set* and Add* write values in. Indexed calls pair with
 * the matching GetN* count, with valid indexes from 0 to the count minus one. The class is
 * partial, so other declarations can join it.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_query_*.
	/// </summary>
	public partial class Query {

		/// <summary>
		/// Appends one entry to the allocation meta list, raising GetNAllocationMetas by one; the
		/// new entry's index is the old count.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_add_allocation_meta")]
		public static extern void AddAllocationMeta(Gst.Internal.QueryHandle query, GObject.Type api, Gst.Internal.StructureHandle @params);

		/// <summary>
		/// allocator is a raw GstAllocator pointer, so this declaration leaves its reference
		/// handling to the caller.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_add_allocation_param")]
		public static extern void AddAllocationParam(Gst.Internal.QueryHandle query, IntPtr allocator, Gst.Internal.AllocationParamsHandle @params);

		/// <summary>
		/// Appends a pool entry where size is the buffer size and minBuffers and maxBuffers bound
		/// the pool; with no pools yet, the entry lands at index 0.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_add_allocation_pool")]
		public static extern void AddAllocationPool(Gst.Internal.QueryHandle query, IntPtr pool, uint size, uint minBuffers, uint maxBuffers);

		/// <summary>
		/// The bool result reports whether the range was added; on false GetNBufferingRanges stays
		/// as it was.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_add_buffering_range")]
		public static extern bool AddBufferingRange(Gst.Internal.QueryHandle query, long start, long stop);

		/// <summary>
		/// Modes added here are counted by GetNSchedulingModes and read back one by one with
		/// ParseNthSchedulingMode.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_add_scheduling_mode")]
		public static extern void AddSchedulingMode(Gst.Internal.QueryHandle query, Gst.PadMode mode);

		/// <summary>
		/// Makes a separate query whose owned handle must be released independently of q.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_copy")]
		public static extern Gst.Internal.QueryOwnedHandle Copy(Gst.Internal.QueryHandle q);

		/// <summary>
		/// On true, index holds the entry position for ParseNthAllocationMeta or
		/// RemoveNthAllocationMeta; on false it names no entry.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_find_allocation_meta")]
		public static extern bool FindAllocationMeta(Gst.Internal.QueryHandle query, GObject.Type api, out uint index);

		/// <summary>
		/// The GType comes back as nuint; callers cast it to GObject.Type as the other handle
		/// declarations do.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// These counts bound the index of the matching ParseNth*, SetNth* and RemoveNth* calls; an
		/// index equal to the count is already out of range.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_get_n_allocation_metas")]
		public static extern uint GetNAllocationMetas(Gst.Internal.QueryHandle query);

		[DllImport("Gst", EntryPoint = "gst_query_get_n_allocation_params")]
		public static extern uint GetNAllocationParams(Gst.Internal.QueryHandle query);

		[DllImport("Gst", EntryPoint = "gst_query_get_n_allocation_pools")]
		public static extern uint GetNAllocationPools(Gst.Internal.QueryHandle query);

		[DllImport("Gst", EntryPoint = "gst_query_get_n_buffering_ranges")]
		public static extern uint GetNBufferingRanges(Gst.Internal.QueryHandle query);

		[DllImport("Gst", EntryPoint = "gst_query_get_n_scheduling_modes")]
		public static extern uint GetNSchedulingModes(Gst.Internal.QueryHandle query);

		/// <summary>
		/// The structure belongs to the query, so the unowned handle must not outlive it; a query
		/// without a structure yields a zero, invalid handle.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_get_structure")]
		public static extern Gst.Internal.StructureUnownedHandle GetStructure(Gst.Internal.QueryHandle query);

		[DllImport("Gst", EntryPoint = "gst_query_has_scheduling_mode")]
		public static extern bool HasSchedulingMode(Gst.Internal.QueryHandle query, Gst.PadMode mode);

		/// <summary>
		/// True only when the mode is listed and the query's scheduling flags contain the given
		/// flags.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_has_scheduling_mode_with_flags")]
		public static extern bool HasSchedulingModeWithFlags(Gst.Internal.QueryHandle query, Gst.PadMode mode, Gst.SchedulingFlags flags);

		/// <summary>
		/// Each New* call returns a fresh query holding one reference, which the returned owned
		/// handle releases.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_new_accept_caps")]
		public static extern Gst.Internal.QueryOwnedHandle NewAcceptCaps(Gst.Internal.CapsHandle caps);

		/// <summary>
		/// needPool asks the answering side to also offer a buffer pool.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_new_allocation")]
		public static extern Gst.Internal.QueryOwnedHandle NewAllocation(Gst.Internal.CapsHandle caps, bool needPool);

		[DllImport("Gst", EntryPoint = "gst_query_new_bitrate")]
		[Version("1.16")]
		public static extern Gst.Internal.QueryOwnedHandle NewBitrate();

		[DllImport("Gst", EntryPoint = "gst_query_new_buffering")]
		public static extern Gst.Internal.QueryOwnedHandle NewBuffering(Gst.Format format);

		[DllImport("Gst", EntryPoint = "gst_query_new_caps")]
		public static extern Gst.Internal.QueryOwnedHandle NewCaps(Gst.Internal.CapsHandle filter);

		/// <summary>
		/// Takes a non-nullable string handle, so a context type is required here.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_new_context")]
		[Version("1.2")]
		public static extern Gst.Internal.QueryOwnedHandle NewContext(GLib.Internal.NonNullableUtf8StringHandle contextType);

		/// <summary>
		/// Asks for value converted from srcFormat into destFormat; the answer is read back through
		/// ParseConvert as destValue.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_new_convert")]
		public static extern Gst.Internal.QueryOwnedHandle NewConvert(Gst.Format srcFormat, long value, Gst.Format destFormat);

		[DllImport("Gst", EntryPoint = "gst_query_new_custom")]
		public static extern Gst.Internal.QueryOwnedHandle NewCustom(Gst.QueryType type, Gst.Internal.StructureHandle structure);

		[DllImport("Gst", EntryPoint = "gst_query_new_drain")]
		public static extern Gst.Internal.QueryOwnedHandle NewDrain();

		/// <summary>
		/// The format names the unit the answer should use; ParseDuration reads it back, with -1
		/// meaning the duration is unknown.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_new_duration")]
		public static extern Gst.Internal.QueryOwnedHandle NewDuration(Gst.Format format);

		[DllImport("Gst", EntryPoint = "gst_query_new_formats")]
		public static extern Gst.Internal.QueryOwnedHandle NewFormats();

		[DllImport("Gst", EntryPoint = "gst_query_new_latency")]
		public static extern Gst.Internal.QueryOwnedHandle NewLatency();

		[DllImport("Gst", EntryPoint = "gst_query_new_position")]
		public static extern Gst.Internal.QueryOwnedHandle NewPosition(Gst.Format format);

		/// <summary>
		/// A scheduling query is filled by SetScheduling and AddSchedulingMode and read with
		/// ParseScheduling and the scheduling-mode accessors.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_new_scheduling")]
		public static extern Gst.Internal.QueryOwnedHandle NewScheduling();

		[DllImport("Gst", EntryPoint = "gst_query_new_seeking")]
		public static extern Gst.Internal.QueryOwnedHandle NewSeeking(Gst.Format format);

		[DllImport("Gst", EntryPoint = "gst_query_new_segment")]
		public static extern Gst.Internal.QueryOwnedHandle NewSegment(Gst.Format format);

		[DllImport("Gst", EntryPoint = "gst_query_new_selectable")]
		[Version("1.22")]
		public static extern Gst.Internal.QueryOwnedHandle NewSelectable();

		[DllImport("Gst", EntryPoint = "gst_query_new_uri")]
		public static extern Gst.Internal.QueryOwnedHandle NewUri();

		/// <summary>
		/// caps borrows from the query, so an owned copy is needed to keep it after the query is
		/// released.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_parse_accept_caps")]
		public static extern void ParseAcceptCaps(Gst.Internal.QueryHandle query, out Gst.Internal.CapsUnownedHandle caps);

		/// <summary>
		/// bool parameters and results marshal as 4-byte values by default, which matches gboolean.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_parse_accept_caps_result")]
		public static extern void ParseAcceptCapsResult(Gst.Internal.QueryHandle query, out bool result);

		[DllImport("Gst", EntryPoint = "gst_query_parse_allocation")]
		public static extern void ParseAllocation(Gst.Internal.QueryHandle query, out Gst.Internal.CapsUnownedHandle caps, out bool needPool);

		[DllImport("Gst", EntryPoint = "gst_query_parse_bitrate")]
		[Version("1.16")]
		public static extern void ParseBitrate(Gst.Internal.QueryHandle query, out uint nominalBitrate);

		/// <summary>
		/// percent runs from 0 to 100; busy is true while buffering is still under way.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_parse_buffering_percent")]
		public static extern void ParseBufferingPercent(Gst.Internal.QueryHandle query, out bool busy, out int percent);

		/// <summary>
		/// start, stop and estimatedTotal are in the returned format, with -1 marking a value that
		/// is not known.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_parse_buffering_range")]
		public static extern void ParseBufferingRange(Gst.Internal.QueryHandle query, out Gst.Format format, out long start, out long stop, out long estimatedTotal);

		[DllImport("Gst", EntryPoint = "gst_query_parse_buffering_stats")]
		public static extern void ParseBufferingStats(Gst.Internal.QueryHandle query, out Gst.BufferingMode mode, out int avgIn, out int avgOut, out long bufferingLeft);

		[DllImport("Gst", EntryPoint = "gst_query_parse_caps")]
		public static extern void ParseCaps(Gst.Internal.QueryHandle query, out Gst.Internal.CapsUnownedHandle filter);

		[DllImport("Gst", EntryPoint = "gst_query_parse_caps_result")]
		public static extern void ParseCapsResult(Gst.Internal.QueryHandle query, out Gst.Internal.CapsUnownedHandle caps);

		[DllImport("Gst", EntryPoint = "gst_query_parse_context")]
		[Version("1.2")]
		public static extern void ParseContext(Gst.Internal.QueryHandle query, out Gst.Internal.ContextUnownedHandle context);

		/// <summary>
		/// The returned string belongs to the query, matching the unowned handle; the bool result
		/// reports whether parsing succeeded.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_parse_context_type")]
		[Version("1.2")]
		public static extern bool ParseContextType(Gst.Internal.QueryHandle query, out GLib.Internal.NullableUtf8StringUnownedHandle contextType);

		[DllImport("Gst", EntryPoint = "gst_query_parse_convert")]
		public static extern void ParseConvert(Gst.Internal.QueryHandle query, out Gst.Format srcFormat, out long srcValue, out Gst.Format destFormat, out long destValue);

		[DllImport("Gst", EntryPoint = "gst_query_parse_duration")]
		public static extern void ParseDuration(Gst.Internal.QueryHandle query, out Gst.Format format, out long duration);

		/// <summary>
		/// live tells whether a live source is upstream; minLatency and maxLatency are clock times
		/// in nanoseconds.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_parse_latency")]
		public static extern void ParseLatency(Gst.Internal.QueryHandle query, out bool live, out Gst.ClockTime minLatency, out Gst.ClockTime maxLatency);

		[DllImport("Gst", EntryPoint = "gst_query_parse_n_formats")]
		public static extern void ParseNFormats(Gst.Internal.QueryHandle query, out uint nFormats);

		/// <summary>
		/// Returns the API GType of entry index as nuint; params borrows that entry's structure,
		/// which can be absent.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_parse_nth_allocation_meta")]
		public static extern nuint ParseNthAllocationMeta(Gst.Internal.QueryHandle query, uint index, out Gst.Internal.StructureUnownedHandle @params);

		[DllImport("Gst", EntryPoint = "gst_query_parse_nth_allocation_param")]
		public static extern void ParseNthAllocationParam(Gst.Internal.QueryHandle query, uint index, out IntPtr allocator, Gst.Internal.AllocationParamsHandle @params);

		/// <summary>
		/// pool comes back as a raw pointer, so reference handling for it is left to the caller.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_parse_nth_allocation_pool")]
		public static extern void ParseNthAllocationPool(Gst.Internal.QueryHandle query, uint index, out IntPtr pool, out uint size, out uint minBuffers, out uint maxBuffers);

		/// <summary>
		/// Returns false when index is past the stored ranges, in which case start and stop carry
		/// no range.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_parse_nth_buffering_range")]
		public static extern bool ParseNthBufferingRange(Gst.Internal.QueryHandle query, uint index, out long start, out long stop);

		[DllImport("Gst", EntryPoint = "gst_query_parse_nth_format")]
		public static extern void ParseNthFormat(Gst.Internal.QueryHandle query, uint nth, out Gst.Format format);

		/// <summary>
		/// index must be below GetNSchedulingModes.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_parse_nth_scheduling_mode")]
		public static extern Gst.PadMode ParseNthSchedulingMode(Gst.Internal.QueryHandle query, uint index);

		[DllImport("Gst", EntryPoint = "gst_query_parse_position")]
		public static extern void ParsePosition(Gst.Internal.QueryHandle query, out Gst.Format format, out long cur);

		[DllImport("Gst", EntryPoint = "gst_query_parse_scheduling")]
		public static extern void ParseScheduling(Gst.Internal.QueryHandle query, out Gst.SchedulingFlags flags, out int minsize, out int maxsize, out int align);

		/// <summary>
		/// segmentStart and segmentEnd are in format; seekable is false when seeking in that format
		/// is not possible.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_parse_seeking")]
		public static extern void ParseSeeking(Gst.Internal.QueryHandle query, out Gst.Format format, out bool seekable, out long segmentStart, out long segmentEnd);

		/// <summary>
		/// rate is the playback rate; startValue and stopValue are expressed in format.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_parse_segment")]
		public static extern void ParseSegment(Gst.Internal.QueryHandle query, out double rate, out Gst.Format format, out long startValue, out long stopValue);

		[DllImport("Gst", EntryPoint = "gst_query_parse_selectable")]
		[Version("1.22")]
		public static extern void ParseSelectable(Gst.Internal.QueryHandle query, out bool selectable);

		/// <summary>
		/// The owned string handle takes the returned copy and frees it when released; with no URI
		/// set the handle is zero.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_parse_uri")]
		public static extern void ParseUri(Gst.Internal.QueryHandle query, out GLib.Internal.NullableUtf8StringOwnedHandle uri);

		[DllImport("Gst", EntryPoint = "gst_query_parse_uri_redirection")]
		[Version("1.2")]
		public static extern void ParseUriRedirection(Gst.Internal.QueryHandle query, out GLib.Internal.NullableUtf8StringOwnedHandle uri);

		[DllImport("Gst", EntryPoint = "gst_query_parse_uri_redirection_permanent")]
		[Version("1.4")]
		public static extern void ParseUriRedirectionPermanent(Gst.Internal.QueryHandle query, out bool permanent);

		/// <summary>
		/// Adds one reference and hands it to a new owned handle, while q keeps its own.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_ref")]
		public static extern Gst.Internal.QueryOwnedHandle Ref(Gst.Internal.QueryHandle q);

		/// <summary>
		/// Removal keeps order and shifts later entries down: after removing index 0 from three
		/// metas, the old index 2 is read at 1.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_remove_nth_allocation_meta")]
		public static extern void RemoveNthAllocationMeta(Gst.Internal.QueryHandle query, uint index);

		[DllImport("Gst", EntryPoint = "gst_query_remove_nth_allocation_param")]
		[Version("1.2")]
		public static extern void RemoveNthAllocationParam(Gst.Internal.QueryHandle query, uint index);

		[DllImport("Gst", EntryPoint = "gst_query_remove_nth_allocation_pool")]
		[Version("1.2")]
		public static extern void RemoveNthAllocationPool(Gst.Internal.QueryHandle query, uint index);

		/// <summary>
		/// Set* calls change the query in place, so the query must be writable when they run.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_set_accept_caps_result")]
		public static extern void SetAcceptCapsResult(Gst.Internal.QueryHandle query, bool result);

		[DllImport("Gst", EntryPoint = "gst_query_set_bitrate")]
		[Version("1.16")]
		public static extern void SetBitrate(Gst.Internal.QueryHandle query, uint nominalBitrate);

		/// <summary>
		/// percent runs from 0 to 100.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_set_buffering_percent")]
		public static extern void SetBufferingPercent(Gst.Internal.QueryHandle query, bool busy, int percent);

		[DllImport("Gst", EntryPoint = "gst_query_set_buffering_range")]
		public static extern void SetBufferingRange(Gst.Internal.QueryHandle query, Gst.Format format, long start, long stop, long estimatedTotal);

		[DllImport("Gst", EntryPoint = "gst_query_set_buffering_stats")]
		public static extern void SetBufferingStats(Gst.Internal.QueryHandle query, Gst.BufferingMode mode, int avgIn, int avgOut, long bufferingLeft);

		[DllImport("Gst", EntryPoint = "gst_query_set_caps_result")]
		public static extern void SetCapsResult(Gst.Internal.QueryHandle query, Gst.Internal.CapsHandle caps);

		[DllImport("Gst", EntryPoint = "gst_query_set_context")]
		[Version("1.2")]
		public static extern void SetContext(Gst.Internal.QueryHandle query, Gst.Internal.ContextHandle context);

		[DllImport("Gst", EntryPoint = "gst_query_set_convert")]
		public static extern void SetConvert(Gst.Internal.QueryHandle query, Gst.Format srcFormat, long srcValue, Gst.Format destFormat, long destValue);

		[DllImport("Gst", EntryPoint = "gst_query_set_duration")]
		public static extern void SetDuration(Gst.Internal.QueryHandle query, Gst.Format format, long duration);

		/// <summary>
		/// nFormats is how many entries of formats are read and should equal its length; for {Time,
		/// Bytes} with 2, ParseNFormats reports 2 and ParseNthFormat takes 0 and 1.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_set_formatsv")]
		public static extern void SetFormatsv(Gst.Internal.QueryHandle query, int nFormats, Gst.Format[] formats);

		[DllImport("Gst", EntryPoint = "gst_query_set_latency")]
		public static extern void SetLatency(Gst.Internal.QueryHandle query, bool live, Gst.ClockTime minLatency, Gst.ClockTime maxLatency);

		/// <summary>
		/// Replaces entry index in place, so the index must already exist below
		/// GetNAllocationParams.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_set_nth_allocation_param")]
		public static extern void SetNthAllocationParam(Gst.Internal.QueryHandle query, uint index, IntPtr allocator, Gst.Internal.AllocationParamsHandle @params);

		/// <summary>
		/// Replaces pool entry index in place; index must be below GetNAllocationPools.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_set_nth_allocation_pool")]
		public static extern void SetNthAllocationPool(Gst.Internal.QueryHandle query, uint index, IntPtr pool, uint size, uint minBuffers, uint maxBuffers);

		[DllImport("Gst", EntryPoint = "gst_query_set_position")]
		public static extern void SetPosition(Gst.Internal.QueryHandle query, Gst.Format format, long cur);

		[DllImport("Gst", EntryPoint = "gst_query_set_scheduling")]
		public static extern void SetScheduling(Gst.Internal.QueryHandle query, Gst.SchedulingFlags flags, int minsize, int maxsize, int align);

		[DllImport("Gst", EntryPoint = "gst_query_set_seeking")]
		public static extern void SetSeeking(Gst.Internal.QueryHandle query, Gst.Format format, bool seekable, long segmentStart, long segmentEnd);

		[DllImport("Gst", EntryPoint = "gst_query_set_segment")]
		public static extern void SetSegment(Gst.Internal.QueryHandle query, double rate, Gst.Format format, long startValue, long stopValue);

		[DllImport("Gst", EntryPoint = "gst_query_set_selectable")]
		[Version("1.22")]
		public static extern void SetSelectable(Gst.Internal.QueryHandle query, bool selectable);

		/// <summary>
		/// uri goes through a nullable handle, so a null URI can be passed.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_set_uri")]
		public static extern void SetUri(Gst.Internal.QueryHandle query, GLib.Internal.NullableUtf8StringHandle uri);

		[DllImport("Gst", EntryPoint = "gst_query_set_uri_redirection")]
		[Version("1.2")]
		public static extern void SetUriRedirection(Gst.Internal.QueryHandle query, GLib.Internal.NullableUtf8StringHandle uri);

		[DllImport("Gst", EntryPoint = "gst_query_set_uri_redirection_permanent")]
		[Version("1.4")]
		public static extern void SetUriRedirectionPermanent(Gst.Internal.QueryHandle query, bool permanent);

		[DllImport("Gst", EntryPoint = "gst_query_unref")]
		public static extern void Unref(Gst.Internal.QueryHandle q);

		/// <summary>
		/// Unlike GetStructure, this needs a writable query so the returned structure may be
		/// changed; the result still borrows from the query.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_query_writable_structure")]
		public static extern Gst.Internal.StructureUnownedHandle WritableStructure(Gst.Internal.QueryHandle query);

	}
}
