/*
 * Layouts of the public instance structures of GstCaps, GstEvent, GstMemory, GstPromise, GstIdStr,
 * GstMapInfo, GstParentBufferMeta, GstProtectionMeta, GstPollFD, GstTypeFind and
 * GstByteArrayInterface, as GStreamer's headers declare them.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
	/// <summary>
	/// Layout of GstCaps.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct CapsData
	{
		public MiniObjectData MiniObject;
		public nuint Type;
	}

	/// <summary>
	/// Layout of GstEvent.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct EventData
	{
		public MiniObjectData MiniObject;
		public Gst.EventType Type;
		public ulong Timestamp;
		public uint Seqnum;
	}

	/// <summary>
	/// Layout of GstMemory.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MemoryData
	{
		public MiniObjectData MiniObject;
		public IntPtr Allocator;
		public IntPtr Parent;
		public nuint Maxsize;
		public nuint Align;
		public nuint Offset;
		public nuint Size;
	}

	/// <summary>
	/// Layout of GstPromise.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct PromiseData
	{
		public MiniObjectData Parent;
	}

	/// <summary>
	/// Layout of GstIdStr: a pointer followed by eight bytes of padding, all private.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct IdStrData
	{
		private IntPtr Pointer;
		private ulong Padding;
	}

	/// <summary>
	/// Layout of GstMapInfo.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MapInfoData
	{
		/// <summary>
		/// The four user_data pointers, laid out inline.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct UserDataInlineArray
		{
			public IntPtr Item0;
			public IntPtr Item1;
			public IntPtr Item2;
			public IntPtr Item3;
		}

		public IntPtr Memory;
		public MapFlags Flags;
		public IntPtr Data;
		public nuint Size;
		public nuint Maxsize;
		public UserDataInlineArray UserData;
		private IntPtr _gstReserved0, _gstReserved1, _gstReserved2, _gstReserved3;
	}

	/// <summary>
	/// Layout of GstParentBufferMeta.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ParentBufferMetaData
	{
		public MetaData Parent;
		public IntPtr Buffer;
	}

	/// <summary>
	/// Layout of GstProtectionMeta.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ProtectionMetaData
	{
		public MetaData Meta;
		public IntPtr Info;
	}

	/// <summary>
	/// Layout of GstPollFD.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct PollFDData
	{
		public int Fd;
		private int Idx;
	}

	/// <summary>
	/// Layout of GstTypeFind.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct TypeFindData
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate IntPtr PeekCallback(IntPtr data, long offset, uint size);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void SuggestCallback(IntPtr data, uint probability, IntPtr caps);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate ulong GetLengthCallback(IntPtr data);

		public PeekCallback Peek;
		public SuggestCallback Suggest;
		public IntPtr Data;
		public GetLengthCallback GetLength;
		private IntPtr _gstReserved0, _gstReserved1, _gstReserved2, _gstReserved3;
	}

	/// <summary>
	/// Layout of GstByteArrayInterface.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ByteArrayInterfaceData
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool ResizeCallback(IntPtr self, nuint length);

		public IntPtr Data;
		public nuint Len;
		public ResizeCallback Resize;
		private IntPtr _gstReserved0, _gstReserved1, _gstReserved2, _gstReserved3;
	}
}
