/*
 * Wraps a native static pad template, which fixes the name pattern, direction, presence and caps
 * for a kind of pad. Its fields are read and written in place, with NameTemplate converted to and
 * from UTF-8. Get builds a PadTemplate object from the record, and GetCaps builds the caps it
 * describes. Equality and hashing use Handle.
 */
using System;
using System.Runtime.InteropServices;
using static GObject.Internal.ObjectExtension;
using static GLib.Internal.StringHelper;

namespace Gst 
{
	public sealed class StaticPadTemplate : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, System.IEquatable<StaticPadTemplate>, System.IDisposable
	{
		public Gst.Internal.StaticPadTemplateOwnedHandle Handle { get; }
		
		public StaticPadTemplate(Gst.Internal.StaticPadTemplateOwnedHandle handle)
		{
			Handle = handle;
		}

		static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
			=> new StaticPadTemplate(ownsHandle ? new Gst.Internal.StaticPadTemplateOwnedHandle(handle) : Gst.Internal.StaticPadTemplateOwnedHandle.FromUnowned(handle));

		// Generated from Constructor (<instance>)
		public StaticPadTemplate() : this(Gst.Internal.StaticPadTemplateManagedHandle.Create())
		{
		}
		
		// Generated from method Gst.StaticPadTemplate.Get_Type
		public static new GObject.Type GetGType() 
		{
			var __result = Gst.Internal.StaticPadTemplate.GetGType();
			return (GObject.Type) __result;
		}
		
		// Generated from Field (Gst.Internal.StaticPadTemplateOwnedHandle.GetNameTemplate(), Gst.Internal.StaticPadTemplateOwnedHandle.SetNameTemplate(value))
		public string NameTemplate
		{
			get => Marshal.PtrToStringUTF8(Handle.GetNameTemplate())!;
			// Stores a freshly converted native UTF-8 copy of value in the record.
			set => Handle.SetNameTemplate(StringToPtrUtf8(value)!);
		}
		
		// Generated from Field (Gst.Internal.StaticPadTemplateOwnedHandle.GetDirection(), Gst.Internal.StaticPadTemplateOwnedHandle.SetDirection(value))
		public Gst.PadDirection Direction
		{
			get => Handle.GetDirection();
			set => Handle.SetDirection(value);
		}
		
		// Generated from Field (Gst.Internal.StaticPadTemplateOwnedHandle.GetPresence(), Gst.Internal.StaticPadTemplateOwnedHandle.SetPresence(value))
		public Gst.PadPresence Presence
		{
			// Presence says whether pads made from this template always exist, appear only
			// sometimes, or are created on request.
			get => Handle.GetPresence();
			set => Handle.SetPresence(value);
		}
		
		// Generated from method Gst.StaticPadTemplate.Get
		public Gst.PadTemplate Get()
		{
			var __result = Gst.Internal.StaticPadTemplate.Get(Handle);
			// Wrapped with ownsHandle false, so the PadTemplate wrapper does not adopt the
			// returned pointer as its own reference.
			return GObject.Internal.InstanceWrapper.WrapNullableHandle<Gst.PadTemplate>(__result, false);
		}
		
		// Generated from method Gst.StaticPadTemplate.Get_Caps
		public Gst.Caps GetCaps()
		{
			var __result = Gst.Internal.StaticPadTemplate.GetCaps(Handle);
			// The caps handle is wrapped directly, since the native call returns a new reference
			// to the template's caps.
			return new Caps(__result);
		}

		nint GLib.BoxedRecord.GetHandle()
		{
			return Handle.DangerousGetHandle();
		}

		public bool Equals(StaticPadTemplate? other)
		{
			if (other is null) 
				return false;
			if (ReferenceEquals(this, other)) 
				return true;
			return Handle.Equals(other.Handle);
		}
		
		public override bool Equals(object? obj)
		{
			return ReferenceEquals(this, obj) || (obj is StaticPadTemplate o && Equals(o));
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
