/*
 * Holds the handle of a native shared task pool class structure and compares and hashes by that
 * handle; the handle object itself decides how long the memory lives.
 */
using System;
using static GObject.Internal.ObjectExtension;
using static GLib.Internal.StringHelper;

namespace Gst 
{
	public sealed class SharedTaskPoolClass
	{
		public Gst.Internal.SharedTaskPoolClassOwnedHandle Handle { get; }
		
		public SharedTaskPoolClass(Gst.Internal.SharedTaskPoolClassOwnedHandle handle)
		{
			Handle = handle;
		}

		// Generated from Constructor (<instance>)
		public SharedTaskPoolClass() : this(Gst.Internal.SharedTaskPoolClassOwnedHandle.Create())
		{
		}

		public bool Equals(SharedTaskPoolClass? other)
		{
			if (other is null) 
				return false;
			if (ReferenceEquals(this, other)) 
				return true;
			// Two wrappers are equal when their handles are.
			return Handle.Equals(other.Handle);
		}
		
		public override bool Equals(object? obj)
		{
			return ReferenceEquals(this, obj) || (obj is SharedTaskPoolClass o && Equals(o));
		}
		
		public override int GetHashCode()
		{
			return Handle.GetHashCode();
		}
	}
}
