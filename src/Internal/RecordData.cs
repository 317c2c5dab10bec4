/*
 * Declares sequential structs whose field order and widths mirror native records, so
 * Marshal.SizeOf gives the byte count that the Create and FromUnowned helpers allocate or copy,
 * and StructureToPtr writes zeroed defaults. Removing or reordering a field, private ones
 * included, shifts every later offset and shrinks those allocations.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	/// <summary>
	/// Layout of GstMiniObject.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MiniObjectData
	{
		/// <summary>
		/// nuint is pointer-sized: 8 bytes in a 64-bit process and 4 in a 32-bit one.
		/// </summary>
		public nuint Type;
		public int Refcount;
		public int Lockstate;
		public uint Flags;
		/// <summary>
		/// These three delegate fields are null in a default MiniObjectData, and StructureToPtr
		/// writes null delegates as zero pointers.
		/// </summary>
		public MiniObjectCopyFunction Copy;
		public MiniObjectDisposeFunction Dispose;
		public MiniObjectFreeFunction Free;
		/// <summary>
		/// Never read here; these two fields only keep the size and offsets equal to the native
		/// layout.
		/// </summary>
		private uint _privUint;
		private IntPtr _privPointer;
	}

	/// <summary>
	/// Layout of GstQuery.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct QueryData
	{
		/// <summary>
		/// Embedded by value as the first field, so a query pointer also addresses its mini-object
		/// header.
		/// </summary>
		public MiniObjectData MiniObject;
		public Gst.QueryType Type;
	}

	/// <summary>
	/// Layout of GstSegment.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SegmentData
	{
		public Gst.SegmentFlags Flags;
		public double Rate;
		public double AppliedRate;
		public Gst.Format Format;
		public ulong Base;
		public ulong Offset;
		public ulong Start;
		public ulong Stop;
		public ulong Time;
		public ulong Position;
		public ulong Duration;
		/// <summary>
		/// Four reserved pointers pad SegmentData, so SegmentManagedHandle.Create allocates the
		/// full native size.
		/// </summary>
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Public part of the layout of GstStructure.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct StructureData
	{
		public nuint Type;
		/// <summary>
		/// A 32-bit uint, unlike the pointer-sized Type before it.
		/// </summary>
		public uint Name;
	}

	/// <summary>
	/// Layout of GstStaticCaps.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct StaticCapsData
	{
		/// <summary>
		/// Raw pointers, not marshalled strings, so writing or reading the struct neither copies
		/// nor frees what they point to.
		/// </summary>
		public IntPtr Caps;
		public IntPtr String;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of GstStaticPadTemplate.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct StaticPadTemplateData
	{
		public IntPtr NameTemplate;
		public Gst.PadDirection Direction;
		public Gst.PadPresence Presence;
		/// <summary>
		/// Embedded by value, so its reserved pointers also count toward the size of this struct.
		/// </summary>
		public StaticCapsData StaticCaps;
	}

	/// <summary>
	/// Layout of GstMeta.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MetaData
	{
		public Gst.MetaFlags Flags;
		public IntPtr Info;
	}

	/// <summary>
	/// Layout of GstMetaInfo (1.26).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MetaInfoData
	{
		public nuint Api;
		public nuint Type;
		public nuint Size;
		public IntPtr InitFunc;
		public IntPtr FreeFunc;
		public IntPtr TransformFunc;
		public IntPtr SerializeFunc;
		public IntPtr DeserializeFunc;
		public IntPtr ClearFunc;
	}

	/// <summary>
	/// Layout of GstMetaTransformCopy.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MetaTransformCopyData
	{
		/// <summary>
		/// A bool field marshals by default as a 4-byte integer, not a single byte.
		/// </summary>
		public bool Region;
		public nuint Offset;
		public nuint Size;
	}

	/// <summary>
	/// Layout of GstCustomMeta.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct CustomMetaData
	{
		public MetaData Meta;
		public IntPtr Structure;
	}

	/// <summary>
	/// Layout of GstReferenceTimestampMeta.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ReferenceTimestampMetaData
	{
		public MetaData Parent;
		/// <summary>
		/// nint is pointer-sized and signed.
		/// </summary>
		public nint Reference;
		public ulong Timestamp;
		public ulong Duration;
	}

	/// <summary>
	/// Layout of GstDebugCategory.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DebugCategoryData
	{
		public int Threshold;
		public uint Color;
		public IntPtr Name;
		public IntPtr Description;
	}

	/// <summary>
	/// Layout of GstValueTable.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ValueTableData
	{
		public nuint Type;
		public IntPtr Compare;
		public IntPtr Serialize;
		public IntPtr Deserialize;
		public IntPtr DeserializeWithPspec;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
	}

	/// <summary>
	/// Layout of GstTimedValue.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct TimedValueData
	{
		public ulong Timestamp;
		public double Value;
	}

	/// <summary>
	/// Layout of GstClockEntry.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ClockEntryData
	{
		public int Refcount;
		public IntPtr Clock;
		/// <summary>
		/// Type and Status are plain ints rather than enums here.
		/// </summary>
		public int Type;
		public ulong Time;
		public ulong Interval;
		public int Status;
		public IntPtr Func;
		public IntPtr UserData;
		public IntPtr DestroyData;
		/// <summary>
		/// As with Region above, each bool takes 4 bytes in the marshalled layout.
		/// </summary>
		public bool Unscheduled;
		public bool WokenUp;
		private IntPtr _gstReserved0;
		private IntPtr _gstReserved1;
		private IntPtr _gstReserved2;
		private IntPtr _gstReserved3;
	}

	/// <summary>
	/// Layout of GstFormatDefinition.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct FormatDefinitionData
	{
		public Gst.Format Value;
		public IntPtr Nick;
		public IntPtr Description;
		public uint Quark;
	}

	/// <summary>
	/// Layout of GstParamSpecArray.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ParamSpecArrayData
	{
		public GObject.Internal.ParamSpecData ParentInstance;
		public nint ElementSpec;
	}

	/// <summary>
	/// Layout of GstParamSpecFraction.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ParamSpecFractionData
	{
		public GObject.Internal.ParamSpecData ParentInstance;
		/// <summary>
		/// Numerator and denominator pairs for the minimum, maximum and default fractions.
		/// </summary>
		public int MinNum;
		public int MinDen;
		public int MaxNum;
		public int MaxDen;
		public int DefNum;
		public int DefDen;
	}
}
