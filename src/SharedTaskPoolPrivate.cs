/*
 * Holds the handle of a shared task pool's private data, taking the handle it is given rather than
 * allocating one, and compares and hashes by that handle only.
 */
using System;
using static GObject.Internal.ObjectExtension;
using static GLib.Internal.StringHelper;

namespace Gst 
{
	public sealed class SharedTaskPoolPrivate
	{
		public Gst.Internal.SharedTaskPoolPrivateOwnedHandle Handle { get; }
		
		public SharedTaskPoolPrivate(Gst.Internal.SharedTaskPoolPrivateOwnedHandle handle)
		{
			Handle = handle;
		}

		public bool Equals(SharedTaskPoolPrivate? other)
		{
			if (other is null) 
				return false;
			if (ReferenceEquals(this, other)) 
				return true;
			// Equality is based on the handle, as in the other record wrappers.
			return Handle.Equals(other.Handle);
		}
		
		public override bool Equals(object? obj)
		{
			return ReferenceEquals(this, obj) || (obj is SharedTaskPoolPrivate o && Equals(o));
		}
		
		public override int GetHashCode()
		{
			return Handle.GetHashCode();
		}
	}
}
