/*
 * Wraps one native GStreamer query record in a managed class that holds no state besides Handle.
 * Static New* methods get a query of one kind from a native constructor, and Set* and Add* methods
 * write an answer into it. Parse* methods read fields back through out parameters. Instance
 * members hand Handle to the matching Gst.Internal.Query function. An optional managed argument
 * becomes a null native handle or IntPtr.Zero, and an invalid handle coming back from a nullable
 * result becomes null. Caps, structures and contexts that are read out are wrapped around
 * OwnedCopy handles, while WritableStructure returns the query's own structure.
 */
namespace Gst;

public sealed class Query : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, System.IEquatable<Query?>, System.IDisposable
{
	/// <summary>
	/// This is the wrapper's only state: each instance member reads or changes the native query
	/// through it, and Equals and GetHashCode are based on it.
	/// </summary>
	public Gst.Internal.QueryOwnedHandle Handle { get; private set; }

	public Query(Gst.Internal.QueryOwnedHandle handle) => Handle = handle;
	
	/// <summary>
	/// Unlike the New* factories, this takes its handle from QueryManagedHandle.Create instead of a
	/// native query constructor.
	/// </summary>
	public Query() => Handle = Gst.Internal.QueryManagedHandle.Create();

	/// <summary>
	/// Used by the GObject layer to wrap a raw pointer. When ownsHandle is true the pointer becomes
	/// an owned handle directly; otherwise it goes through FromUnowned, so the two ownership cases
	/// build the handle in different ways.
	/// </summary>
	static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle)
		=> new Query(ownsHandle
			? new Gst.Internal.QueryOwnedHandle(handle)
			: Gst.Internal.QueryOwnedHandle.FromUnowned(handle));

	public static Gst.Query NewAcceptCaps(Gst.Caps caps)
	{
		return new Gst.Query(Gst.Internal.Query.NewAcceptCaps(caps.Handle));
	}

	public static Gst.Query NewAllocation(Gst.Caps? caps, bool needPool)
	{
		// A null caps argument is turned into CapsUnownedHandle.NullHandle instead of being
		// dereferenced, so needPool can be sent without any caps.
		var capsHandle = caps?.Handle ?? Gst.Internal.CapsUnownedHandle.NullHandle;
		return new Gst.Query(Gst.Internal.Query.NewAllocation(capsHandle, needPool));
	}

	[Version("1.16")]
	public static Gst.Query NewBitrate()
	{
		return new Gst.Query(Gst.Internal.Query.NewBitrate());
	}

	public static Gst.Query NewBuffering(Gst.Format format)
	{
		return new Gst.Query(Gst.Internal.Query.NewBuffering(format));
	}

	public static Gst.Query NewCaps(Gst.Caps? filter)
	{
		// A null filter is passed to native code as a null handle, as for NewAllocation.
		var filterHandle = filter?.Handle ?? Gst.Internal.CapsUnownedHandle.NullHandle;
		return new Gst.Query(Gst.Internal.Query.NewCaps(filterHandle));
	}

	[Version("1.2")]
	public static Gst.Query NewContext(string contextType)
	{
		// The using declaration keeps the converted UTF-8 string alive through the native call and
		// frees it when the method returns.
		using var contextType_nonnull = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(contextType);
		return new Gst.Query(Gst.Internal.Query.NewContext(contextType_nonnull));
	}

	public static Gst.Query NewConvert(Gst.Format srcFormat, long value, Gst.Format destFormat)
	{
		return new Gst.Query(Gst.Internal.Query.NewConvert(srcFormat, value, destFormat));
	}

	public static Gst.Query NewCustom(Gst.QueryType type, Gst.Structure? structure)
	{
		// Unlike the caps parameters, the structure is passed as Handle.UnownedCopy() and not as
		// the wrapper's own handle; a null structure becomes the null structure handle.
		var structureHandle = structure?.Handle.UnownedCopy() ?? Gst.Internal.StructureUnownedHandle.NullHandle;
		return new Gst.Query(Gst.Internal.Query.NewCustom(type, structureHandle));
	}

	public static Gst.Query NewDrain()
	{
		return new Gst.Query(Gst.Internal.Query.NewDrain());
	}

	public static Gst.Query NewDuration(Gst.Format format)
	{
		return new Gst.Query(Gst.Internal.Query.NewDuration(format));
	}

	public static Gst.Query NewFormats()
	{
		return new Gst.Query(Gst.Internal.Query.NewFormats());
	}

	public static Gst.Query NewLatency()
	{
		return new Gst.Query(Gst.Internal.Query.NewLatency());
	}

	public static Gst.Query NewPosition(Gst.Format format)
	{
		return new Gst.Query(Gst.Internal.Query.NewPosition(format));
	}

	public static Gst.Query NewScheduling()
	{
		return new Gst.Query(Gst.Internal.Query.NewScheduling());
	}

	public static Gst.Query NewSeeking(Gst.Format format)
	{
		return new Gst.Query(Gst.Internal.Query.NewSeeking(format));
	}

	public static Gst.Query NewSegment(Gst.Format format)
	{
		return new Gst.Query(Gst.Internal.Query.NewSegment(format));
	}

	[Version("1.22")]
	public static Gst.Query NewSelectable()
	{
		return new Gst.Query(Gst.Internal.Query.NewSelectable());
	}

	public static Gst.Query NewUri()
	{
		return new Gst.Query(Gst.Internal.Query.NewUri());
	}

	public static GObject.Type GetGType()
	{
		return new GObject.Type(Gst.Internal.Query.GetGType());
	}

	/// <summary>
	/// Get and set both go straight to the native record, and nothing is cached in the wrapper.
	/// </summary>
	public Gst.QueryType Type
	{
		get
		{
			return this.Handle.GetType();
		}

		set
		{
			this.Handle.SetType(value);
		}
	}

	public void AddAllocationMeta(GObject.Type api, Gst.Structure? @params)
	{
		// The cast to StructureHandle? gives both sides of ?? a common type, so an owned handle
		// and StructureUnownedHandle.NullHandle can share one variable.
		var paramsHandle = (Gst.Internal.StructureHandle?) @params?.Handle ?? Gst.Internal.StructureUnownedHandle.NullHandle;
		Gst.Internal.Query.AddAllocationMeta(Handle, api, paramsHandle);
	}

	public void AddAllocationParam(Gst.Allocator? allocator, Gst.AllocationParams? @params)
	{
		// The allocator is passed as the raw pointer from DangerousGetHandle, with IntPtr.Zero
		// standing for no allocator; params follows the same null-to-NullHandle rule as the caps
		// arguments.
		var allocatorHandle = allocator is not null ? allocator.Handle.DangerousGetHandle() : IntPtr.Zero;
		var paramsHandle = @params?.Handle ?? Gst.Internal.AllocationParamsUnownedHandle.NullHandle;
		Gst.Internal.Query.AddAllocationParam(Handle, allocatorHandle, paramsHandle);
	}

	public void AddAllocationPool(Gst.BufferPool? pool, uint size, uint minBuffers, uint maxBuffers)
	{
		// As with the allocator, the pool goes to native code as a raw pointer, and IntPtr.Zero is
		// passed when pool is null.
		var poolHandle = pool is not null ? pool.Handle.DangerousGetHandle() : IntPtr.Zero;
		Gst.Internal.Query.AddAllocationPool(Handle, poolHandle, size, minBuffers, maxBuffers);
	}

	public bool AddBufferingRange(long start, long stop)
	{
		// The native function's bool is returned unchanged.
		return Gst.Internal.Query.AddBufferingRange(Handle, start, stop);
	}

	public void AddSchedulingMode(Gst.PadMode mode)
	{
		Gst.Internal.Query.AddSchedulingMode(Handle, mode);
	}

	/// <summary>
	/// Wraps the result of the native copy function in a new Query, giving a separate query,
	/// whereas Ref wraps a new reference to this same one.
	/// </summary>
	public Gst.Query Copy()
	{
		return new Gst.Query(Gst.Internal.Query.Copy(Handle));
	}

	public bool FindAllocationMeta(GObject.Type api, out uint index)
	{
		// index is only meaningful when the result is true.
		return Gst.Internal.Query.FindAllocationMeta(Handle, api, out index);
	}

	public uint GetNAllocationMetas()
	{
		// The count bounds the index taken by ParseNthAllocationMeta and RemoveNthAllocationMeta;
		// for example, with 3 metas the valid indexes are 0, 1 and 2.
		return Gst.Internal.Query.GetNAllocationMetas(Handle);
	}

	public uint GetNAllocationParams()
	{
		return Gst.Internal.Query.GetNAllocationParams(Handle);
	}

	public uint GetNAllocationPools()
	{
		// As with metas, this count bounds the index for ParseNthAllocationPool,
		// SetNthAllocationPool and RemoveNthAllocationPool.
		return Gst.Internal.Query.GetNAllocationPools(Handle);
	}

	public uint GetNBufferingRanges()
	{
		return Gst.Internal.Query.GetNBufferingRanges(Handle);
	}

	public uint GetNSchedulingModes()
	{
		return Gst.Internal.Query.GetNSchedulingModes(Handle);
	}

	public Gst.Structure? GetStructure()
	{
		var structurePtr = Gst.Internal.Query.GetStructure(Handle);
		// An invalid pointer means there is no structure and yields null. Otherwise the result is
		// wrapped around OwnedCopy of the pointer and is not the query's own structure, which only
		// WritableStructure returns.
		return structurePtr.IsInvalid ? default : new Structure(structurePtr.OwnedCopy());
	}

	public bool HasSchedulingMode(Gst.PadMode mode)
	{
		return Gst.Internal.Query.HasSchedulingMode(Handle, mode);
	}

	public bool HasSchedulingModeWithFlags(Gst.PadMode mode, Gst.SchedulingFlags flags)
	{
		return Gst.Internal.Query.HasSchedulingModeWithFlags(Handle, mode, flags);
	}

	/// <summary>
	/// The caps are the query's own, taken with a reference of their own.
	/// </summary>
	public void ParseAcceptCaps(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out Gst.Caps caps)
	{
		Gst.Internal.Query.ParseAcceptCaps(Handle, out var capsPtr);
		// There is no IsInvalid check here, unlike ParseAllocation and ParseCaps, which map an
		// invalid pointer to null.
		caps = new Caps(capsPtr.OwnedCopy());
	}

	public void ParseAcceptCapsResult(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out bool result)
	{
		Gst.Internal.Query.ParseAcceptCapsResult(Handle, out result);
	}

	public void ParseAllocation(
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out Gst.Caps? caps,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out bool needPool)
	{
		Gst.Internal.Query.ParseAllocation(Handle, out var capsPtr, out needPool);
		// needPool is written directly by the native call; only caps needs the invalid-to-null
		// mapping.
		caps = capsPtr.IsInvalid ? default : new Caps(capsPtr.OwnedCopy());
	}

	[Version("1.16")]
	public void ParseBitrate(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out uint nominalBitrate)
	{
		Gst.Internal.Query.ParseBitrate(Handle, out nominalBitrate);
	}

	public void ParseBufferingPercent(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out bool busy,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out int percent)
	{
		Gst.Internal.Query.ParseBufferingPercent(Handle, out busy, out percent);
	}

	public void ParseBufferingRange(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out Gst.Format format,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out long start,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out long stop,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out long estimatedTotal)
	{
		Gst.Internal.Query.ParseBufferingRange(Handle, out format, out start, out stop, out estimatedTotal);
	}

	public void ParseBufferingStats(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out Gst.BufferingMode mode,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out int avgIn,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out int avgOut,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out long bufferingLeft)
	{
		Gst.Internal.Query.ParseBufferingStats(Handle, out mode, out avgIn, out avgOut, out bufferingLeft);
	}

	public void ParseCaps(
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out Gst.Caps? filter)
	{
		Gst.Internal.Query.ParseCaps(Handle, out var filterPtr);
		// The filter follows the same rule: an invalid pointer gives null, and anything else is
		// wrapped in a Caps around an OwnedCopy handle.
		filter = filterPtr.IsInvalid ? default : new Caps(filterPtr.OwnedCopy());
	}

	public void ParseCapsResult(
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out Gst.Caps? caps)
	{
		Gst.Internal.Query.ParseCapsResult(Handle, out var capsPtr);
		caps = capsPtr.IsInvalid ? default : new Caps(capsPtr.OwnedCopy());
	}

	[Version("1.2")]
	public void ParseContext(
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out Gst.Context? context)
	{
		Gst.Internal.Query.ParseContext(Handle, out var contextPtr);
		// Same pattern as the caps parsers, but the pointer is wrapped in a Context.
		context = contextPtr.IsInvalid ? default : new Context(contextPtr.OwnedCopy());
	}

	[Version("1.2")]
	public bool ParseContextType(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out string contextType)
	{
		var result = Gst.Internal.Query.ParseContextType(Handle, out var contextType_ptr);
		// The string must be converted before the pointer is disposed, since after Dispose there
		// would be nothing left to read; result is kept from the native call and returned last.
		contextType = contextType_ptr.ConvertToString();
		contextType_ptr.Dispose();
		return result;
	}

	public void ParseConvert(
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out Gst.Format srcFormat,
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out long srcValue,
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out Gst.Format destFormat,
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out long destValue)
	{
		Gst.Internal.Query.ParseConvert(Handle, out srcFormat, out srcValue, out destFormat, out destValue);
	}

	public void ParseDuration(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out Gst.Format format,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out long duration)
	{
		Gst.Internal.Query.ParseDuration(Handle, out format, out duration);
	}

	public void ParseLatency(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out bool live,
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out Gst.ClockTime minLatency,
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out Gst.ClockTime maxLatency)
	{
		Gst.Internal.Query.ParseLatency(Handle, out live, out minLatency, out maxLatency);
	}

	public void ParseNFormats(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out uint nFormats)
	{
		Gst.Internal.Query.ParseNFormats(Handle, out nFormats);
	}

	/// <summary>
	/// Returns the API of the meta at index; params receives a copy of its parameters, or null.
	/// </summary>
	public GObject.Type ParseNthAllocationMeta(uint index,
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out Gst.Structure? @params)
	{
		var api = Gst.Internal.Query.ParseNthAllocationMeta(Handle, index, out var paramsPtr);
		// The api value is taken from the native return before params is built, and an invalid
		// params pointer becomes null.
		@params = paramsPtr.IsInvalid ? default : new Structure(paramsPtr.OwnedCopy());
		return api;
	}

	/// <summary>
	/// params is allocated here and filled in by native code (caller-allocates).
	/// </summary>
	public void ParseNthAllocationParam(uint index,
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out Gst.Allocator? allocator,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out Gst.AllocationParams @params)
	{
		@params = Gst.AllocationParams.New();
		Gst.Internal.Query.ParseNthAllocationParam(Handle, index, out var allocatorPtr, @params.Handle);
		// A null allocator pointer yields a null Allocator; true is passed as the ownership flag
		// to WrapNullableHandle.
		allocator = GObject.Internal.InstanceWrapper.WrapNullableHandle<Gst.Allocator>(allocatorPtr, true);
	}

	public void ParseNthAllocationPool(uint index,
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out Gst.BufferPool? pool,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out uint size,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out uint minBuffers,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out uint maxBuffers)
	{
		Gst.Internal.Query.ParseNthAllocationPool(Handle, index, out var poolPtr, out size, out minBuffers, out maxBuffers);
		// size, minBuffers and maxBuffers are written by the native call; only the pool pointer
		// needs wrapping, with null for a null pointer.
		pool = GObject.Internal.InstanceWrapper.WrapNullableHandle<Gst.BufferPool>(poolPtr, true);
	}

	public bool ParseNthBufferingRange(uint index, out long start, out long stop)
	{
		// The bool from native code is returned as is; start and stop are only meaningful when it
		// is true.
		return Gst.Internal.Query.ParseNthBufferingRange(Handle, index, out start, out stop);
	}

	public void ParseNthFormat(uint nth, out Gst.Format format)
	{
		Gst.Internal.Query.ParseNthFormat(Handle, nth, out format);
	}

	public Gst.PadMode ParseNthSchedulingMode(uint index)
	{
		return Gst.Internal.Query.ParseNthSchedulingMode(Handle, index);
	}

	public void ParsePosition(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out Gst.Format format,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out long cur)
	{
		Gst.Internal.Query.ParsePosition(Handle, out format, out cur);
	}

	public void ParseScheduling(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out Gst.SchedulingFlags flags,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out int minsize,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out int maxsize,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out int align)
	{
		Gst.Internal.Query.ParseScheduling(Handle, out flags, out minsize, out maxsize, out align);
	}

	public void ParseSeeking(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out Gst.Format format,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out bool seekable,
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out long segmentStart,
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out long segmentEnd)
	{
		Gst.Internal.Query.ParseSeeking(Handle, out format, out seekable, out segmentStart, out segmentEnd);
	}

	public void ParseSegment(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out double rate,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out Gst.Format format,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out long startValue,
		[global::System.Diagnostics.CodeAnalysis.NotNull] out long stopValue)
	{
		Gst.Internal.Query.ParseSegment(Handle, out rate, out format, out startValue, out stopValue);
	}

	[Version("1.22")]
	public void ParseSelectable(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out bool selectable)
	{
		Gst.Internal.Query.ParseSelectable(Handle, out selectable);
	}

	public void ParseUri(
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out string uri)
	{
		Gst.Internal.Query.ParseUri(Handle, out var uri_ptr);
		// Same order as ParseContextType: convert the pointer to a string first, then dispose it.
		uri = uri_ptr.ConvertToString();
		uri_ptr.Dispose();
	}

	[Version("1.2")]
	public void ParseUriRedirection(
		[global::System.Diagnostics.CodeAnalysis.MaybeNull] out string uri)
	{
		Gst.Internal.Query.ParseUriRedirection(Handle, out var uri_ptr);
		uri = uri_ptr.ConvertToString();
		uri_ptr.Dispose();
	}

	[Version("1.4")]
	public void ParseUriRedirectionPermanent(
		[global::System.Diagnostics.CodeAnalysis.NotNull] out bool permanent)
	{
		Gst.Internal.Query.ParseUriRedirectionPermanent(Handle, out permanent);
	}

	public Gst.Query Ref()
	{
		// The returned handle is wrapped in a new Query object, so two wrappers then refer to the
		// same native query.
		return new Gst.Query(Gst.Internal.Query.Ref(Handle));
	}

	public void RemoveNthAllocationMeta(uint index)
	{
		Gst.Internal.Query.RemoveNthAllocationMeta(Handle, index);
	}

	[Version("1.2")]
	public void RemoveNthAllocationParam(uint index)
	{
		Gst.Internal.Query.RemoveNthAllocationParam(Handle, index);
	}

	[Version("1.2")]
	public void RemoveNthAllocationPool(uint index)
	{
		Gst.Internal.Query.RemoveNthAllocationPool(Handle, index);
	}

	public void SetAcceptCapsResult(bool result)
	{
		Gst.Internal.Query.SetAcceptCapsResult(Handle, result);
	}

	[Version("1.16")]
	public void SetBitrate(uint nominalBitrate)
	{
		Gst.Internal.Query.SetBitrate(Handle, nominalBitrate);
	}

	public void SetBufferingPercent(bool busy, int percent)
	{
		Gst.Internal.Query.SetBufferingPercent(Handle, busy, percent);
	}

	public void SetBufferingRange(Gst.Format format, long start, long stop, long estimatedTotal)
	{
		Gst.Internal.Query.SetBufferingRange(Handle, format, start, stop, estimatedTotal);
	}

	public void SetBufferingStats(Gst.BufferingMode mode, int avgIn, int avgOut, long bufferingLeft)
	{
		Gst.Internal.Query.SetBufferingStats(Handle, mode, avgIn, avgOut, bufferingLeft);
	}

	public void SetCapsResult(Gst.Caps? caps)
	{
		var capsHandle = caps?.Handle ?? Gst.Internal.CapsUnownedHandle.NullHandle;
		Gst.Internal.Query.SetCapsResult(Handle, capsHandle);
	}

	[Version("1.2")]
	public void SetContext(Gst.Context? context)
	{
		var contextHandle = (Gst.Internal.ContextHandle?) context?.Handle ?? Gst.Internal.ContextUnownedHandle.NullHandle;
		Gst.Internal.Query.SetContext(Handle, contextHandle);
	}

	public void SetConvert(Gst.Format srcFormat, long srcValue, Gst.Format destFormat, long destValue)
	{
		Gst.Internal.Query.SetConvert(Handle, srcFormat, srcValue, destFormat, destValue);
	}

	public void SetDuration(Gst.Format format, long duration)
	{
		Gst.Internal.Query.SetDuration(Handle, format, duration);
	}

	public void SetFormatsv(Gst.Format[] formats)
	{
		// The count is taken from formats.Length, so an empty array sends a count of 0, and the
		// array itself is passed alongside it.
		Gst.Internal.Query.SetFormatsv(Handle, formats.Length, formats);
	}

	public void SetLatency(bool live, Gst.ClockTime minLatency, Gst.ClockTime maxLatency)
	{
		Gst.Internal.Query.SetLatency(Handle, live, minLatency, maxLatency);
	}

	public void SetNthAllocationParam(uint index, Gst.Allocator? allocator, Gst.AllocationParams? @params)
	{
		var allocatorHandle = allocator is not null ? allocator.Handle.DangerousGetHandle() : IntPtr.Zero;
		var paramsHandle = @params?.Handle ?? Gst.Internal.AllocationParamsUnownedHandle.NullHandle;
		Gst.Internal.Query.SetNthAllocationParam(Handle, index, allocatorHandle, paramsHandle);
	}

	public void SetNthAllocationPool(uint index, Gst.BufferPool? pool, uint size, uint minBuffers, uint maxBuffers)
	{
		var poolHandle = pool is not null ? pool.Handle.DangerousGetHandle() : IntPtr.Zero;
		Gst.Internal.Query.SetNthAllocationPool(Handle, index, poolHandle, size, minBuffers, maxBuffers);
	}

	public void SetPosition(Gst.Format format, long cur)
	{
		Gst.Internal.Query.SetPosition(Handle, format, cur);
	}

	public void SetScheduling(Gst.SchedulingFlags flags, int minsize, int maxsize, int align)
	{
		Gst.Internal.Query.SetScheduling(Handle, flags, minsize, maxsize, align);
	}

	public void SetSeeking(Gst.Format format, bool seekable, long segmentStart, long segmentEnd)
	{
		Gst.Internal.Query.SetSeeking(Handle, format, seekable, segmentStart, segmentEnd);
	}

	public void SetSegment(double rate, Gst.Format format, long startValue, long stopValue)
	{
		Gst.Internal.Query.SetSegment(Handle, rate, format, startValue, stopValue);
	}

	[Version("1.22")]
	public void SetSelectable(bool selectable)
	{
		Gst.Internal.Query.SetSelectable(Handle, selectable);
	}

	public void SetUri(string? uri)
	{
		// A nullable string handle is used here, so a null uri can be passed; the using frees it
		// after SetUri returns.
		using var uri_nullable = GLib.Internal.NullableUtf8StringOwnedHandle.Create(uri);
		Gst.Internal.Query.SetUri(Handle, uri_nullable);
	}

	[Version("1.2")]
	public void SetUriRedirection(string? uri)
	{
		using var uri_nullable = GLib.Internal.NullableUtf8StringOwnedHandle.Create(uri);
		// Same handling as SetUri: null is allowed and the converted string is freed on return.
		Gst.Internal.Query.SetUriRedirection(Handle, uri_nullable);
	}

	[Version("1.4")]
	public void SetUriRedirectionPermanent(bool permanent)
	{
		Gst.Internal.Query.SetUriRedirectionPermanent(Handle, permanent);
	}

	public void Unref()
	{
		// This only calls the native unref on the handle; the Handle object itself is not
		// disposed, which is what Dispose does.
		Gst.Internal.Query.Unref(Handle);
	}

	public Gst.Structure WritableStructure()
	{
		// The query's own structure (not a copy), so that what is written into it stays there; the
		// query must outlive it.
		return new Structure(new Gst.Internal.StructureParentOwnedHandle(Gst.Internal.Query.WritableStructure(Handle).DangerousGetHandle()));
	}

	/// <summary>
	/// Gives the BoxedRecord interface the raw native pointer behind Handle.
	/// </summary>
	IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

	public bool Equals(Query? other)
	{
		// Comparison runs in order: null is never equal, the same object is always equal, and
		// otherwise the two handles decide.
		if (other is null)
			return false;
		
		if (ReferenceEquals(this, other))
			return true;
		
		return Handle.Equals(other.Handle);
	}

	/// <summary>
	/// An object of any other type is never equal; a Query is compared through the typed Equals.
	/// </summary>
	public override bool Equals(object? obj)
		=> ReferenceEquals(this, obj)
		   || obj is Query other && Equals(other);

	/// <summary>
	/// The hash is taken from the same handle that Equals compares, so equal queries hash alike.
	/// </summary>
	public override int GetHashCode()
		=> Handle.GetHashCode();

	/// <summary>
	/// Releases the wrapper's handle; the query should not be used through this wrapper afterwards.
	/// </summary>
	public void Dispose()
		=> Handle.Dispose();
}
