/*
 * Layouts of the class and interface structures of GstElement, GstBin, the pad classes, GstTask,
 * GstTaskPool, GstBufferPool, GstBus, GstPadTemplate and GstChildProxy, as GStreamer's headers
 * declare them. Virtual function slots are delegates, so a zero slot reads back as null.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	/// <summary>
	/// Layout of GstElementClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ElementClassData
	{
		/// <summary>
		/// Each virtual slot gets its own delegate type marked Cdecl, so a managed method stored in
		/// a slot is called with the same convention native code uses for the function pointer. The
		/// parameters are raw IntPtr values, and the managed side has to wrap them itself.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void PadAddedCallback(IntPtr element, IntPtr pad);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void PadRemovedCallback(IntPtr element, IntPtr pad);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void NoMorePadsCallback(IntPtr element);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate IntPtr RequestNewPadCallback(IntPtr element, IntPtr templ, IntPtr name, IntPtr caps);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ReleasePadCallback(IntPtr element, IntPtr pad);
		/// <summary>
		/// state and pending are out parameters, so a managed implementation must assign both
		/// before returning. The states and the returned result are plain ints, and timeout is an
		/// unsigned 64-bit value.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int GetStateCallback(IntPtr element, out int state, out int pending, ulong timeout);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int SetStateCallback(IntPtr element, int state);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int ChangeStateCallback(IntPtr element, int transition);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void StateChangedCallback(IntPtr element, int oldstate, int newstate, int pending);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void SetBusCallback(IntPtr element, IntPtr bus);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate IntPtr ProvideClockCallback(IntPtr element);
		/// <summary>
		/// A bool return in a delegate marshals by default as a 4-byte integer, which matches the
		/// int-sized boolean GLib uses. A 1-byte MarshalAs here would no longer match.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool SetClockCallback(IntPtr element, IntPtr clock);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool SendEventCallback(IntPtr element, IntPtr @event);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool QueryCallback(IntPtr element, IntPtr query);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool PostMessageCallback(IntPtr element, IntPtr message);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void SetContextCallback(IntPtr element, IntPtr context);

		/// <summary>
		/// ParentClass is embedded by value, so its whole size comes before Metadata, and every
		/// later offset depends on ObjectClassData matching its native counterpart exactly.
		/// </summary>
		public ObjectClassData ParentClass;
		public IntPtr Metadata;
		public IntPtr Elementfactory;
		public IntPtr Padtemplates;
		/// <summary>
		/// An int and a uint sit between the pointer fields. In a 64-bit process they fill one
		/// 8-byte slot together, so the first delegate stays pointer-aligned without padding.
		/// </summary>
		public int Numpadtemplates;
		public uint PadTemplCookie;
		/// <summary>
		/// Delegate fields marshal as function pointers. Reading the struct turns a zero slot into
		/// null and a set slot into a callable wrapper. Writing a managed delegate stores a pointer
		/// that works only while that delegate stays reachable. Counting from Metadata on 64-bit,
		/// three pointers (24 bytes), the int pair (8), sixteen slots (128) and eighteen reserved
		/// pointers (144) add 304 bytes to the parent's size.
		/// </summary>
		public PadAddedCallback PadAdded;
		public PadRemovedCallback PadRemoved;
		public NoMorePadsCallback NoMorePads;
		public RequestNewPadCallback RequestNewPad;
		public ReleasePadCallback ReleasePad;
		public GetStateCallback GetState;
		public SetStateCallback SetState;
		public ChangeStateCallback ChangeState;
		public StateChangedCallback StateChanged;
		public SetBusCallback SetBus;
		public ProvideClockCallback ProvideClock;
		public SetClockCallback SetClock;
		public SendEventCallback SendEvent;
		public QueryCallback Query;
		public PostMessageCallback PostMessage;
		public SetContextCallback SetContext;
		// GST_PADDING_LARGE - 2 reserved pointers.
		private IntPtr _gstReserved0, _gstReserved1, _gstReserved2, _gstReserved3, _gstReserved4, _gstReserved5,
			_gstReserved6, _gstReserved7, _gstReserved8, _gstReserved9, _gstReserved10, _gstReserved11,
			_gstReserved12, _gstReserved13, _gstReserved14, _gstReserved15, _gstReserved16, _gstReserved17;
	}

	/// <summary>
	/// Layout of GstBinClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BinClassData
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ElementAddedCallback(IntPtr bin, IntPtr child);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ElementRemovedCallback(IntPtr bin, IntPtr child);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool AddElementCallback(IntPtr bin, IntPtr element);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool RemoveElementCallback(IntPtr bin, IntPtr element);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void HandleMessageCallback(IntPtr bin, IntPtr message);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool DoLatencyCallback(IntPtr bin);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void DeepElementAddedCallback(IntPtr bin, IntPtr subBin, IntPtr child);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void DeepElementRemovedCallback(IntPtr bin, IntPtr subBin, IntPtr child);

		/// <summary>
		/// The whole ElementClassData, including its reserved block, comes first, so Pool starts
		/// after the parent's padding rather than right after SetContext.
		/// </summary>
		public ElementClassData ParentClass;
		public IntPtr Pool;
		/// <summary>
		/// The eight callbacks plus Pool and the two reserved pointers add eleven pointer slots, 88
		/// bytes on 64-bit, to the parent's size.
		/// </summary>
		public ElementAddedCallback ElementAdded;
		public ElementRemovedCallback ElementRemoved;
		public AddElementCallback AddElement;
		public RemoveElementCallback RemoveElement;
		public HandleMessageCallback HandleMessage;
		public DoLatencyCallback DoLatency;
		public DeepElementAddedCallback DeepElementAdded;
		public DeepElementRemovedCallback DeepElementRemoved;
		/// <summary>
		/// Reserved slots are private and unused in managed code; they exist only so Marshal.SizeOf
		/// and the field offsets match the native structure.
		/// </summary>
		private IntPtr _gstReserved0, _gstReserved1;
	}

	/// <summary>
	/// Layout of GstProxyPadClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ProxyPadClassData
	{
		/// <summary>
		/// A proxy pad class adds only one reserved pointer after its parent, so its size is the
		/// parent's plus one pointer.
		/// </summary>
		public PadClassData ParentClass;
		private IntPtr _gstReserved0;
	}

	/// <summary>
	/// Layout of GstGhostPadClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GhostPadClassData
	{
		/// <summary>
		/// Nesting ProxyPadClassData keeps the chain intact: the proxy and pad layouts both start
		/// at offset zero of this struct.
		/// </summary>
		public ProxyPadClassData ParentClass;
		private IntPtr _gstReserved0, _gstReserved1, _gstReserved2, _gstReserved3;
	}

	/// <summary>
	/// Layout of GstTaskClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct TaskClassData
	{
		public ObjectClassData ParentClass;
		public IntPtr Pool;
		private IntPtr _gstReserved0, _gstReserved1, _gstReserved2, _gstReserved3;
	}

	/// <summary>
	/// Layout of GstTaskPoolClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct TaskPoolClassData
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void PrepareCallback(IntPtr pool, out IntPtr error);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void CleanupCallback(IntPtr pool);
		/// <summary>
		/// func is marshalled through its own delegate type. error is an out pointer, so a managed
		/// implementation must assign it before returning, even when nothing fails.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate IntPtr PushCallback(IntPtr pool, TaskPoolFunction func, IntPtr userData, out IntPtr error);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void JoinCallback(IntPtr pool, IntPtr id);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void DisposeHandleCallback(IntPtr pool, IntPtr id);

		public ObjectClassData ParentClass;
		/// <summary>
		/// Five slots and three reserved pointers add eight pointer slots, 64 bytes on 64-bit,
		/// after ParentClass.
		/// </summary>
		public PrepareCallback Prepare;
		public CleanupCallback Cleanup;
		public PushCallback Push;
		public JoinCallback Join;
		public DisposeHandleCallback DisposeHandle;
		private IntPtr _gstReserved0, _gstReserved1, _gstReserved2;
	}

	/// <summary>
	/// Layout of GstBufferPoolClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BufferPoolClassData
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate IntPtr GetOptionsCallback(IntPtr pool);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool SetConfigCallback(IntPtr pool, IntPtr config);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool StartCallback(IntPtr pool);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool StopCallback(IntPtr pool);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int AcquireBufferCallback(IntPtr pool, out IntPtr buffer, IntPtr @params);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int AllocBufferCallback(IntPtr pool, out IntPtr buffer, IntPtr @params);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ResetBufferCallback(IntPtr pool, IntPtr buffer);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ReleaseBufferCallback(IntPtr pool, IntPtr buffer);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void FreeBufferCallback(IntPtr pool, IntPtr buffer);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void FlushStartCallback(IntPtr pool);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void FlushStopCallback(IntPtr pool);

		/// <summary>
		/// The parent field is named ObjectClass here, unlike the ParentClass of the sibling
		/// layouts; only the name differs, and it is still the first field.
		/// </summary>
		public ObjectClassData ObjectClass;
		/// <summary>
		/// Eleven slots and two reserved pointers add thirteen pointer slots, 104 bytes on 64-bit.
		/// </summary>
		public GetOptionsCallback GetOptions;
		public SetConfigCallback SetConfig;
		public StartCallback Start;
		public StopCallback Stop;
		public AcquireBufferCallback AcquireBuffer;
		public AllocBufferCallback AllocBuffer;
		public ResetBufferCallback ResetBuffer;
		public ReleaseBufferCallback ReleaseBuffer;
		public FreeBufferCallback FreeBuffer;
		public FlushStartCallback FlushStart;
		public FlushStopCallback FlushStop;
		private IntPtr _gstReserved0, _gstReserved1;
	}

	/// <summary>
	/// Layout of GstBusClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BusClassData
	{
		/// <summary>
		/// Message and SyncMessage have identical signatures but distinct delegate types, so a
		/// delegate built for one field cannot be assigned to the other without creating a new
		/// instance.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void MessageCallback(IntPtr bus, IntPtr message);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void SyncMessageCallback(IntPtr bus, IntPtr message);

		public ObjectClassData ParentClass;
		public MessageCallback Message;
		public SyncMessageCallback SyncMessage;
		private IntPtr _gstReserved0, _gstReserved1, _gstReserved2, _gstReserved3;
	}

	/// <summary>
	/// Layout of GstPadTemplateClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct PadTemplateClassData
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void PadCreatedCallback(IntPtr templ, IntPtr pad);

		public ObjectClassData ParentClass;
		public PadCreatedCallback PadCreated;
		private IntPtr _gstReserved0, _gstReserved1, _gstReserved2, _gstReserved3;
	}

	/// <summary>
	/// Layout of GstChildProxyInterface.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ChildProxyInterfaceData
	{
		/// <summary>
		/// name arrives as a raw IntPtr rather than a string, so the implementation decodes the
		/// native text itself and the marshaller copies nothing.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate IntPtr GetChildByNameCallback(IntPtr parent, IntPtr name);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate IntPtr GetChildByIndexCallback(IntPtr parent, uint index);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate uint GetChildrenCountCallback(IntPtr parent);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ChildAddedCallback(IntPtr parent, IntPtr child, IntPtr name);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ChildRemovedCallback(IntPtr parent, IntPtr child, IntPtr name);

		/// <summary>
		/// This is an interface layout, so its first field is GObject's TypeInterfaceData rather
		/// than ObjectClassData, and the five slots follow it directly.
		/// </summary>
		public GObject.Internal.TypeInterfaceData Parent;
		public GetChildByNameCallback GetChildByName;
		public GetChildByIndexCallback GetChildByIndex;
		public GetChildrenCountCallback GetChildrenCount;
		public ChildAddedCallback ChildAdded;
		public ChildRemovedCallback ChildRemoved;
		private IntPtr _gstReserved0, _gstReserved1, _gstReserved2, _gstReserved3;
	}
}
