/*
 * Wraps an owned native handle for a pad class structure and defines equality and hashing through
 * that handle, so distinct wrappers over equal handles compare equal and hash alike.
 */
using System;
using GLib.Internal;
using GObject.Internal;

namespace Gst
{
	/// <summary>
	/// <para>
	/// <see cref="Gst.PadClass" /> data structure.
	/// </para>
	/// </summary>
	public sealed class PadClass
	{
		public Gst.Internal.PadClassOwnedHandle Handle { get; }
		
		public PadClass(Gst.Internal.PadClassOwnedHandle handle) => Handle = handle;
		
		public PadClass() : this(Gst.Internal.PadClassOwnedHandle.Create()) {}
		
		public bool Equals(PadClass other)
		{
			if(other is null)
				return false;
			
			if(ReferenceEquals(this, other))
				return true;

			// GetHashCode hashes this same handle, so wrappers that are equal here also get equal
			// hash codes.
			return Handle.Equals(other.Handle);
		}
		
		public override bool Equals(object obj)
		{
			if(ReferenceEquals(this, obj))
				return true;

			return obj is PadClass objAsPadClass && Equals(objAsPadClass);
		}
		
		public override int GetHashCode() => Handle.GetHashCode();
	}
}
