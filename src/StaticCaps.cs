/*
 * Wraps a native static caps record, a caps description kept as a string that Get turns into real
 * caps on demand. String reads and writes that text through UTF-8 conversion, and Cleanup drops
 * what Get has built. Equality and hashing use Handle.
 */
using System;
using System.Runtime.InteropServices;
using static GObject.Internal.ObjectExtension;
using static GLib.Internal.StringHelper;

namespace Gst 
{
	public sealed class StaticCaps : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, System.IEquatable<StaticCaps>, System.IDisposable
	{
		public Gst.Internal.StaticCapsOwnedHandle Handle { get; }
		
		public StaticCaps(Gst.Internal.StaticCapsOwnedHandle handle)
		{
			Handle = handle;
		}

		static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
			=> new StaticCaps(ownsHandle ? new Gst.Internal.StaticCapsOwnedHandle(handle) : Gst.Internal.StaticCapsOwnedHandle.FromUnowned(handle));

		// Generated from Constructor (<instance>)
		public StaticCaps() : this(Gst.Internal.StaticCapsManagedHandle.Create())
		{
		}
		
		// Generated from method Gst.StaticCaps.Get_Type
		public static new GObject.Type GetGType() 
		{
			var __result = Gst.Internal.StaticCaps.GetGType();
			return (GObject.Type) __result;
		}
		
		// Generated from Field (Gst.Internal.StaticCapsOwnedHandle.GetString(), Gst.Internal.StaticCapsOwnedHandle.SetString(value))
		public string String
		{
			get => Marshal.PtrToStringUTF8(Handle.GetString())!;
			// The value is converted into a fresh native UTF-8 string before being stored in the
			// record.
			set => Handle.SetString(StringToPtrUtf8(value)!);
		}
		
		// Generated from method Gst.StaticCaps.Cleanup
		public void Cleanup()
		{
			// Releases the caps cached by Get, so the next Get parses the string again.
			Gst.Internal.StaticCaps.Cleanup(Handle);
		}
		
		// Generated from method Gst.StaticCaps.Get
		public Gst.Caps? Get()
		{
			var __result = Gst.Internal.StaticCaps.Get(Handle);
			// The caps handle is wrapped without OwnedCopy because the native call returns a
			// reference of its own. An invalid handle gives null.
			return __result.IsInvalid ? null : new Caps(__result);
		}

		nint GLib.BoxedRecord.GetHandle()
		{
			return Handle.DangerousGetHandle();
		}

		public bool Equals(StaticCaps? other)
		{
			if (other is null) 
				return false;
			if (ReferenceEquals(this, other)) 
				return true;
			return Handle.Equals(other.Handle);
		}
		
		public override bool Equals(object? obj)
		{
			return ReferenceEquals(this, obj) || (obj is StaticCaps o && Equals(o));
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
