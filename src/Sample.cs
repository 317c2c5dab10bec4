/*
 * Wraps a native sample, which holds a buffer or buffer list together with caps, a segment and an
 * info structure, in a managed object that owns one reference through Handle. Getters take the
 * native member, copy its handle into an owned one and return that, so each returned wrapper holds
 * its own reference and stays valid after the sample is disposed. Setters pass the given wrapper's
 * handle straight through. Equality and hashing both go to Handle, so two wrappers around the same
 * native sample compare equal.
 */
using System;
using static GObject.Internal.ObjectExtension;
using static GLib.Internal.StringHelper;

namespace Gst 
{
	public sealed class Sample : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, System.IEquatable<Sample>, System.IDisposable
	{
		public Gst.Internal.SampleOwnedHandle Handle { get; }
		
		/// <summary>
		/// Every wrap passes through here, whether it comes from New, Copy, Ref or the factory, so
		/// SetMemoryPressure runs once for each managed wrapper.
		/// </summary>
		public Sample(Gst.Internal.SampleOwnedHandle handle)
		{
			Handle = handle;
			Handle.SetMemoryPressure();
		}

		/// <summary>
		/// When ownsHandle is false, FromUnowned is used instead of adopting the pointer directly.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
			=> new Sample(ownsHandle ? new Gst.Internal.SampleOwnedHandle(handle) : Gst.Internal.SampleOwnedHandle.FromUnowned(handle));

		// Generated from Constructor (Gst.Buffer, Gst.Caps, Gst.Segment, (owned) Gst.Structure)
		public static Sample New(Gst.Buffer? buffer, Gst.Caps? caps, Gst.Segment? segment, Gst.Structure? info)
		{
			// Null arguments become null handles. info is passed as UnownedCopy() rather than its
			// own handle because the native constructor takes the structure as owned, so the
			// caller's Structure wrapper keeps its handle.
			var __result = Gst.Internal.Sample.New(buffer?.Handle ?? Gst.Internal.BufferUnownedHandle.NullHandle, caps?.Handle ?? Gst.Internal.CapsUnownedHandle.NullHandle, (Gst.Internal.SegmentHandle?) segment?.Handle ?? Gst.Internal.SegmentUnownedHandle.NullHandle, info?.Handle.UnownedCopy() ?? Gst.Internal.StructureUnownedHandle.NullHandle);
			return new Sample(__result);
		}
		
		// Generated from method Gst.Sample.Get_Type
		public static new GObject.Type GetGType() 
		{
			var __result = Gst.Internal.Sample.GetGType();
			return (GObject.Type) __result;
		}
		
		// Generated from method Gst.Sample.Copy
		[Version("1.2")]
		public Gst.Sample Copy()
		{
			var __result = Gst.Internal.Sample.Copy(Handle);
			return new Sample(__result);
		}
		
		// Generated from method Gst.Sample.Get_Buffer
		public Gst.Buffer? GetBuffer()
		{
			var __result = Gst.Internal.Sample.GetBuffer(Handle);
			// An invalid handle means the sample has no buffer, and the method returns null.
			// OwnedCopy gives the returned Buffer its own reference instead of sharing the
			// sample's.
			return __result.IsInvalid ? null : new Buffer(__result.OwnedCopy());
		}
		
		// Generated from method Gst.Sample.Get_Buffer_List
		[Version("1.6")]
		public Gst.BufferList? GetBufferList()
		{
			var __result = Gst.Internal.Sample.GetBufferList(Handle);
			return __result.IsInvalid ? null : new BufferList(__result.OwnedCopy());
		}
		
		// Generated from method Gst.Sample.Get_Caps
		public Gst.Caps? GetCaps()
		{
			var __result = Gst.Internal.Sample.GetCaps(Handle);
			return __result.IsInvalid ? null : new Caps(__result.OwnedCopy());
		}
		
		// Generated from method Gst.Sample.Get_Info
		public Gst.Structure? GetInfo()
		{
			var __result = Gst.Internal.Sample.GetInfo(Handle);
			return __result.IsInvalid ? null : new Structure(__result.OwnedCopy());
		}
		
		// Generated from method Gst.Sample.Get_Segment
		public Gst.Segment GetSegment()
		{
			// Unlike the other getters there is no validity check here; the result is always
			// wrapped.
			var __result = Gst.Internal.Sample.GetSegment(Handle);
			return new Segment(__result.OwnedCopy());
		}
		
		// Generated from method Gst.Sample.Ref
		public Gst.Sample Ref()
		{
			var __result = Gst.Internal.Sample.Ref(Handle);
			return new Sample(__result);
		}
		
		// Generated from method Gst.Sample.Set_Buffer
		[Version("1.16")]
		public void SetBuffer(Gst.Buffer buffer)
		{
			Gst.Internal.Sample.SetBuffer(Handle, buffer.Handle);
		}
		
		// Generated from method Gst.Sample.Set_Buffer_List
		[Version("1.6")]
		public void SetBufferList(Gst.BufferList bufferList)
		{
			Gst.Internal.Sample.SetBufferList(Handle, bufferList.Handle);
		}
		
		// Generated from method Gst.Sample.Set_Caps
		[Version("1.16")]
		public void SetCaps(Gst.Caps caps)
		{
			Gst.Internal.Sample.SetCaps(Handle, caps.Handle);
		}
		
		// Generated from method Gst.Sample.Set_Info
		[Version("1.16")]
		public bool SetInfo(Gst.Structure info)
		{
			// info goes in as an unowned copy, as in New, and the bool result comes straight from
			// the native call.
			var __result = Gst.Internal.Sample.SetInfo(Handle, info.Handle.UnownedCopy());
			return __result;
		}
		
		// Generated from method Gst.Sample.Set_Segment
		[Version("1.16")]
		public void SetSegment(Gst.Segment segment)
		{
			Gst.Internal.Sample.SetSegment(Handle, segment.Handle);
		}
		
		// Generated from method Gst.Sample.Unref
		public void Unref()
		{
			Gst.Internal.Sample.Unref(Handle.UnownedCopy());
		}

		nint GLib.BoxedRecord.GetHandle()
		{
			return Handle.DangerousGetHandle();
		}

		public bool Equals(Sample? other)
		{
			if (other is null) 
				return false;
			if (ReferenceEquals(this, other)) 
				return true;
			// Equality rests on Handle alone, and GetHashCode uses the same handle, which keeps
			// the two consistent.
			return Handle.Equals(other.Handle);
		}
		
		public override bool Equals(object? obj)
		{
			return ReferenceEquals(this, obj) || (obj is Sample o && Equals(o));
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
