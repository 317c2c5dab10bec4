/*
 * Exposes a native playback segment, the range and rate that map stream positions to running time
 * and stream time. The properties read and write the native fields directly. A segment is usually
 * set up with Init for a format, adjusted by DoSeek, and then queried with Clip and the To* and
 * PositionFrom* conversions. All of these read the same fields, so changing Start, Base or Rate
 * changes every later conversion. The plain conversions return one ulong, while the Full variants
 * return a sign and write the magnitude to an out parameter.
 */
using System;
using static GObject.Internal.ObjectExtension;
using static GLib.Internal.StringHelper;

namespace Gst 
{
	public sealed class Segment : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, System.IEquatable<Segment>, System.IDisposable
	{
		public Gst.Internal.SegmentOwnedHandle Handle { get; }
		
		public Segment(Gst.Internal.SegmentOwnedHandle handle)
		{
			Handle = handle;
		}

		static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
			=> new Segment(ownsHandle ? new Gst.Internal.SegmentOwnedHandle(handle) : Gst.Internal.SegmentOwnedHandle.FromUnowned(handle));

		// Generated from Constructor (<instance>)
		public Segment() : this(Gst.Internal.SegmentManagedHandle.Create())
		{
		}

		// Generated from Constructor (<instance>)
		public static Segment New()
		{
			// Builds the segment through the native constructor, whereas the parameterless
			// constructor starts from a managed handle; both results are wrapped the same way.
			var __result = Gst.Internal.Segment.New();
			return new Segment(__result);
		}
		
		// Generated from method Gst.Segment.Get_Type
		public static new GObject.Type GetGType() 
		{
			var __result = Gst.Internal.Segment.GetGType();
			return (GObject.Type) __result;
		}
		
		// Generated from Field (Gst.Internal.SegmentOwnedHandle.GetFlags(), Gst.Internal.SegmentOwnedHandle.SetFlags(value))
		public Gst.SegmentFlags Flags
		{
			get => Handle.GetFlags();
			set => Handle.SetFlags(value);
		}
		
		// Generated from Field (Gst.Internal.SegmentOwnedHandle.GetRate(), Gst.Internal.SegmentOwnedHandle.SetRate(value))
		public double Rate
		{
			// The sign of Rate gives the playback direction; a negative rate plays the segment
			// backwards, and the conversions take that into account.
			get => Handle.GetRate();
			set => Handle.SetRate(value);
		}
		
		// Generated from Field (Gst.Internal.SegmentOwnedHandle.GetAppliedRate(), Gst.Internal.SegmentOwnedHandle.SetAppliedRate(value))
		public double AppliedRate
		{
			get => Handle.GetAppliedRate();
			set => Handle.SetAppliedRate(value);
		}
		
		// Generated from Field (Gst.Internal.SegmentOwnedHandle.GetFormat(), Gst.Internal.SegmentOwnedHandle.SetFormat(value))
		public Gst.Format Format
		{
			get => Handle.GetFormat();
			set => Handle.SetFormat(value);
		}
		
		// Generated from Field (Gst.Internal.SegmentOwnedHandle.GetBase(), Gst.Internal.SegmentOwnedHandle.SetBase(value))
		public ulong Base
		{
			// Base is the running time used up by earlier segments, and it is added to every
			// running time computed from this one.
			get => Handle.GetBase();
			set => Handle.SetBase(value);
		}
		
		// Generated from Field (Gst.Internal.SegmentOwnedHandle.GetOffset(), Gst.Internal.SegmentOwnedHandle.SetOffset(value))
		public ulong Offset
		{
			get => Handle.GetOffset();
			set => Handle.SetOffset(value);
		}
		
		// Generated from Field (Gst.Internal.SegmentOwnedHandle.GetStart(), Gst.Internal.SegmentOwnedHandle.SetStart(value))
		public ulong Start
		{
			get => Handle.GetStart();
			set => Handle.SetStart(value);
		}
		
		// Generated from Field (Gst.Internal.SegmentOwnedHandle.GetStop(), Gst.Internal.SegmentOwnedHandle.SetStop(value))
		public ulong Stop
		{
			get => Handle.GetStop();
			set => Handle.SetStop(value);
		}
		
		// Generated from Field (Gst.Internal.SegmentOwnedHandle.GetTime(), Gst.Internal.SegmentOwnedHandle.SetTime(value))
		public ulong Time
		{
			get => Handle.GetTime();
			set => Handle.SetTime(value);
		}
		
		// Generated from Field (Gst.Internal.SegmentOwnedHandle.GetPosition(), Gst.Internal.SegmentOwnedHandle.SetPosition(value))
		public ulong Position
		{
			get => Handle.GetPosition();
			set => Handle.SetPosition(value);
		}
		
		// Generated from Field (Gst.Internal.SegmentOwnedHandle.GetDuration(), Gst.Internal.SegmentOwnedHandle.SetDuration(value))
		public ulong Duration
		{
			get => Handle.GetDuration();
			set => Handle.SetDuration(value);
		}
		
		// Generated from method Gst.Segment.Clip
		public bool Clip(Gst.Format format, ulong start, ulong stop, out ulong clipStart, out ulong clipStop)
		{
			// Returns false when start..stop lies wholly outside the segment; otherwise the
			// clamped range is written out. For example, with Start 10 and Stop 20, clipping 5..15
			// gives true, 10 and 15.
			var __result = Gst.Internal.Segment.Clip(Handle, format, start, stop, out clipStart, out clipStop);
			return __result;
		}
		
		// Generated from method Gst.Segment.Copy
		public Gst.Segment Copy()
		{
			var __result = Gst.Internal.Segment.Copy(Handle);
			return new Segment(__result);
		}
		
		// Generated from method Gst.Segment.Copy_Into
		public void CopyInto(Gst.Segment dest)
		{
			// Overwrites the fields of dest's existing native segment rather than making a new
			// one, so anything else holding dest sees the change.
			Gst.Internal.Segment.CopyInto(Handle, dest.Handle);
		}
		
		// Generated from method Gst.Segment.Do_Seek
		public bool DoSeek(double rate, Gst.Format format, Gst.SeekFlags flags, Gst.SeekType startType, ulong start, Gst.SeekType stopType, ulong stop, out bool update)
		{
			// Updates this segment in place from the seek parameters. update is set true when the
			// seek moves the current position, and a false return means the seek was not applied.
			var __result = Gst.Internal.Segment.DoSeek(Handle, rate, format, flags, startType, start, stopType, stop, out update);
			return __result;
		}
		
		// Generated from method Gst.Segment.Free
		public void Free()
		{
			Gst.Internal.Segment.Free(Handle.UnownedCopy());
		}
		
		// Generated from method Gst.Segment.Init
		public void Init(Gst.Format format)
		{
			// Resets every field to the defaults for format. Use it before working with a segment
			// that has no values yet, since the conversions expect their format argument to match
			// Format.
			Gst.Internal.Segment.Init(Handle, format);
		}
		
		// Generated from method Gst.Segment.Is_Equal
		[Version("1.6")]
		public bool IsEqual(Gst.Segment s1)
		{
			var __result = Gst.Internal.Segment.IsEqual(Handle, s1.Handle);
			return __result;
		}
		
		// Generated from method Gst.Segment.Offset_Running_Time
		[Version("1.2.3")]
		public bool OffsetRunningTime(Gst.Format format, long offset)
		{
			// Shifts the running time by a positive or negative offset, and returns false when the
			// segment cannot absorb the shift.
			var __result = Gst.Internal.Segment.OffsetRunningTime(Handle, format, offset);
			return __result;
		}
		
		// Generated from method Gst.Segment.Position_From_Running_Time
		[Version("1.8")]
		public ulong PositionFromRunningTime(Gst.Format format, ulong runningTime)
		{
			var __result = Gst.Internal.Segment.PositionFromRunningTime(Handle, format, runningTime);
			return __result;
		}
		
		// Generated from method Gst.Segment.Position_From_Running_Time_Full
		[Version("1.8")]
		public int PositionFromRunningTimeFull(Gst.Format format, ulong runningTime, out ulong position)
		{
			// The inverse of ToRunningTimeFull, using the same 1, -1, 0 sign convention for the
			// position it writes out.
			var __result = Gst.Internal.Segment.PositionFromRunningTimeFull(Handle, format, runningTime, out position);
			return __result;
		}
		
		// Generated from method Gst.Segment.Position_From_Stream_Time
		[Version("1.8")]
		public ulong PositionFromStreamTime(Gst.Format format, ulong streamTime)
		{
			var __result = Gst.Internal.Segment.PositionFromStreamTime(Handle, format, streamTime);
			return __result;
		}
		
		// Generated from method Gst.Segment.Position_From_Stream_Time_Full
		[Version("1.8")]
		public int PositionFromStreamTimeFull(Gst.Format format, ulong streamTime, out ulong position)
		{
			var __result = Gst.Internal.Segment.PositionFromStreamTimeFull(Handle, format, streamTime, out position);
			return __result;
		}
		
		// Generated from method Gst.Segment.Set_Running_Time
		public bool SetRunningTime(Gst.Format format, ulong runningTime)
		{
			// Moves start, stop and base so that the given running time becomes the segment's next
			// valid point, and returns false if that running time falls outside the segment.
			var __result = Gst.Internal.Segment.SetRunningTime(Handle, format, runningTime);
			return __result;
		}
		
		// Generated from method Gst.Segment.To_Position
		public ulong ToPosition(Gst.Format format, ulong runningTime)
		{
			var __result = Gst.Internal.Segment.ToPosition(Handle, format, runningTime);
			return __result;
		}
		
		// Generated from method Gst.Segment.To_Running_Time
		public ulong ToRunningTime(Gst.Format format, ulong position)
		{
			// For forward playback the result is (position - Start) / |Rate| + Base. With Start 10
			// s, Base 0 and Rate 1.0, position 15 s maps to 5 s. A position outside the segment
			// gives ulong.MaxValue, the none value.
			var __result = Gst.Internal.Segment.ToRunningTime(Handle, format, position);
			return __result;
		}
		
		// Generated from method Gst.Segment.To_Running_Time_Full
		[Version("1.6")]
		public int ToRunningTimeFull(Gst.Format format, ulong position, out ulong runningTime)
		{
			// Returns 1 for a positive result, -1 when the running time would be negative (it
			// writes out the magnitude), and 0 when the result is invalid. Unlike ToRunningTime,
			// this also gives a usable answer for positions before Start.
			var __result = Gst.Internal.Segment.ToRunningTimeFull(Handle, format, position, out runningTime);
			return __result;
		}
		
		// Generated from method Gst.Segment.To_Stream_Time
		[Version("1.8")]
		public ulong ToStreamTime(Gst.Format format, ulong position)
		{
			// Stream time counts from Time and scales by the applied rate. With Start 10 s, Time
			// 100 s and AppliedRate 1.0, position 15 s gives 105 s.
			var __result = Gst.Internal.Segment.ToStreamTime(Handle, format, position);
			return __result;
		}
		
		// Generated from method Gst.Segment.To_Stream_Time_Full
		[Version("1.8")]
		public int ToStreamTimeFull(Gst.Format format, ulong position, out ulong streamTime)
		{
			var __result = Gst.Internal.Segment.ToStreamTimeFull(Handle, format, position, out streamTime);
			return __result;
		}

		nint GLib.BoxedRecord.GetHandle()
		{
			return Handle.DangerousGetHandle();
		}

		public bool Equals(Segment? other)
		{
			if (other is null) 
				return false;
			if (ReferenceEquals(this, other)) 
				return true;
			// Two segments are equal here only when their handles are; IsEqual is separate and
			// compares field values natively.
			return Handle.Equals(other.Handle);
		}
		
		public override bool Equals(object? obj)
		{
			return ReferenceEquals(this, obj) || (obj is Segment o && Equals(o));
		}
		
		public override int GetHashCode()
		{
			return Handle.GetHashCode();
		}

		public void Dispose()
		{
			Handle.Dispose();
		}
	}
}
