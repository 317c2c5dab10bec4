/*
 * Sequential-layout structs that mirror native class and interface structures field for field, so
 * Marshal.PtrToStructure can copy one out of native memory. Each struct starts with its parent
 * structure embedded by value, so the parent's full size comes before the struct's own members.
 * Members typed as nested delegates are converted from function pointers when the struct is
 * marshalled, while IntPtr members keep the raw address. Most structs end with four reserved
 * pointer slots. Adding, removing or reordering any field moves every later offset, both in the
 * struct itself and in any struct that embeds it.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	/// <summary>
	/// Layout of GstPadClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct PadClassData
	{
		/// <summary>
		/// The parent comes first, so a pointer to this structure also points at its
		/// ObjectClassData part.
		/// </summary>
		public ObjectClassData ParentClass;
		/// <summary>
		/// Linked and Unlinked are raw IntPtr members rather than delegates, so reading them yields
		/// the function address without any delegate marshalling.
		/// </summary>
		public IntPtr Linked;
		public IntPtr Unlinked;
		/// <summary>
		/// The four reserved slots hold no data but count toward the size; without them, anything
		/// laid out after this struct would be read at the wrong offset.
		/// </summary>
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of GstRegistryClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RegistryClassData
	{
		/// <summary>
		/// Only the parent is declared and there are no reserved slots, so this struct is exactly
		/// the size of ObjectClassData.
		/// </summary>
		public ObjectClassData ParentClass;
	}

	/// <summary>
	/// Layout of GstControlBindingClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ControlBindingClassData
	{
		public ObjectClassData ParentClass;
		/// <summary>
		/// Four virtual method slots held as IntPtr; their order sets the offsets of the reserved
		/// slots that follow.
		/// </summary>
		public IntPtr SyncValues;
		public IntPtr GetValue;
		public IntPtr GetValueArray;
		public IntPtr GetGValueArray;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of GstControlSourceClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ControlSourceClassData
	{
		public ObjectClassData ParentClass;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of GstDeviceProviderClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DeviceProviderClassData
	{
		/// <summary>
		/// The delegate types are nested in the struct that uses them; Cdecl tells the marshaller
		/// to call these function pointers with the C calling convention.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate IntPtr ProbeCallback(IntPtr provider);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool StartCallback(IntPtr provider);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void StopCallback(IntPtr provider);

		public ObjectClassData ParentClass;
		/// <summary>
		/// Factory sits between the parent and the callbacks, and Metadata sits after them, so both
		/// must keep these positions for the callbacks to be read at the right offsets.
		/// </summary>
		public IntPtr Factory;
		public ProbeCallback Probe;
		public StartCallback Start;
		public StopCallback Stop;
		public IntPtr Metadata;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of the private GstDeviceProviderFactoryClass (a plugin feature class).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DeviceProviderFactoryClassData
	{
		public ObjectClassData ParentClass;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of the private GstDynamicTypeFactoryClass (a plugin feature class).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DynamicTypeFactoryClassData
	{
		public ObjectClassData ParentClass;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of the private GstTypeFindFactoryClass (a plugin feature class).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct TypeFindFactoryClassData
	{
		public ObjectClassData ParentClass;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of GstSharedTaskPoolClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SharedTaskPoolClassData
	{
		/// <summary>
		/// TaskPoolClassData is embedded by value, so a change to its size moves these reserved
		/// slots.
		/// </summary>
		public TaskPoolClassData ParentClass;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of GstStreamClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct StreamClassData
	{
		public ObjectClassData ParentClass;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of GstStreamCollectionClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct StreamCollectionClassData
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void StreamNotifyCallback(IntPtr collection, IntPtr stream, IntPtr pspec);

		public ObjectClassData ParentClass;
		/// <summary>
		/// The only callback slot here; it receives the collection, the stream and a parameter
		/// spec, all as raw pointers.
		/// </summary>
		public StreamNotifyCallback StreamNotify;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of GstClockClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ClockClassData
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate ulong ChangeResolutionCallback(IntPtr clock, ulong oldResolution, ulong newResolution);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate ulong GetResolutionCallback(IntPtr clock);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate ulong GetInternalTimeCallback(IntPtr clock);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int WaitCallback(IntPtr clock, IntPtr entry, out long jitter);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int WaitAsyncCallback(IntPtr clock, IntPtr entry);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void UnscheduleCallback(IntPtr clock, IntPtr entry);

		public ObjectClassData ParentClass;
		public ChangeResolutionCallback ChangeResolution;
		public GetResolutionCallback GetResolution;
		public GetInternalTimeCallback GetInternalTime;
		public WaitCallback Wait;
		public WaitAsyncCallback WaitAsync;
		public UnscheduleCallback Unschedule;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of GstSystemClockClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SystemClockClassData
	{
		/// <summary>
		/// The whole ClockClassData, including its own four reserved slots, comes before this
		/// struct's reserved slots, so this struct is eight pointers larger than ObjectClassData
		/// plus the six clock callbacks.
		/// </summary>
		public ClockClassData ParentClass;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of GstDeviceClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DeviceClassData
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate IntPtr CreateElementCallback(IntPtr device, IntPtr name);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool ReconfigureElementCallback(IntPtr device, IntPtr element);

		public ObjectClassData ParentClass;
		public CreateElementCallback CreateElement;
		public ReconfigureElementCallback ReconfigureElement;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of GstDeviceMonitorClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DeviceMonitorClassData
	{
		public ObjectClassData ParentClass;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of GstPresetInterface.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct PresetInterfaceData
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate IntPtr GetPresetNamesCallback(IntPtr preset);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate IntPtr GetPropertyNamesCallback(IntPtr preset);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool LoadPresetCallback(IntPtr preset, IntPtr name);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool SavePresetCallback(IntPtr preset, IntPtr name);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool RenamePresetCallback(IntPtr preset, IntPtr oldName, IntPtr newName);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool DeletePresetCallback(IntPtr preset, IntPtr name);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool SetMetaCallback(IntPtr preset, IntPtr name, IntPtr tag, IntPtr value);
		/// <summary>
		/// Unlike SetMeta, which takes the value as an input pointer, GetMeta returns it through an
		/// out pointer that the callee writes.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool GetMetaCallback(IntPtr preset, IntPtr name, IntPtr tag, out IntPtr value);

		/// <summary>
		/// Interface structures start with TypeInterfaceData rather than ObjectClassData, since
		/// they describe an interface, not a class.
		/// </summary>
		public GObject.Internal.TypeInterfaceData Parent;
		public GetPresetNamesCallback GetPresetNames;
		public GetPropertyNamesCallback GetPropertyNames;
		public LoadPresetCallback LoadPreset;
		public SavePresetCallback SavePreset;
		public RenamePresetCallback RenamePreset;
		public DeletePresetCallback DeletePreset;
		public SetMetaCallback SetMeta;
		public GetMetaCallback GetMeta;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of GstURIHandlerInterface.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct URIHandlerInterfaceData
	{
		public GObject.Internal.TypeInterfaceData Parent;
		/// <summary>
		/// Four method slots stored as raw IntPtr with no reserved padding, so the struct's size is
		/// the parent plus four pointers.
		/// </summary>
		public IntPtr GetType;
		public IntPtr GetProtocols;
		public IntPtr GetUri;
		public IntPtr SetUri;
	}
}
