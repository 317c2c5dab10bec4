/*
 * Holds the handle of a native stream class structure, which the parameterless constructor creates
 * through the owned handle's Create, and compares and hashes by that handle.
 */
using System;
using static GObject.Internal.ObjectExtension;
using static GLib.Internal.StringHelper;

namespace Gst 
{
	public sealed class StreamClass
	{
		public Gst.Internal.StreamClassOwnedHandle Handle { get; }
		
		public StreamClass(Gst.Internal.StreamClassOwnedHandle handle)
		{
			Handle = handle;
		}

		// Generated from Constructor (<instance>)
		public StreamClass() : this(Gst.Internal.StreamClassOwnedHandle.Create())
		{
		}

		public bool Equals(StreamClass? other)
		{
			if (other is null) 
				return false;
			if (ReferenceEquals(this, other)) 
				return true;
			// Wrappers around the same handle are equal.
			return Handle.Equals(other.Handle);
		}
		
		public override bool Equals(object? obj)
		{
			return ReferenceEquals(this, obj) || (obj is StreamClass o && Equals(o));
		}
		
		public override int GetHashCode()
		{
			return Handle.GetHashCode();
		}
	}
}
