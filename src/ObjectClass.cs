/*
 * Wraps a native object-class handle and exposes only its path string separator, read-only, along
 * with handle-based equality and hashing.
 */
namespace Gst {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;
	using TL = Gst.Internal.TypeList;
	using VersionAttribute = GLib.VersionAttribute;

	/// <summary>Opaque structure.</summary>
	public sealed class ObjectClass
	{
		public Gst.Internal.ObjectClassOwnedHandle Handle { get; }

		public ObjectClass(Gst.Internal.ObjectClassOwnedHandle handle)
		{
			Handle = handle;
		}

		public ObjectClass() : this (Gst.Internal.ObjectClassOwnedHandle.Create())
		{
		}

		public string? PathStringSeparator {
			get {
				// The handle returns a raw pointer. Marshal.PtrToStringUTF8 yields null for a zero
				// pointer, which is why the property is nullable.
				var resultAsNativeUnmanaged = Handle.GetPathStringSeparator();
				var resultAsNative = Marshal.PtrToStringUTF8(resultAsNativeUnmanaged);
				var result = resultAsNative;
				return result;
			}
		}

		public bool Equals(Gst.ObjectClass? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			// Two wrappers are equal when their handles are equal, not only when they are the same
			// reference.
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj) => ReferenceEquals(this, obj) || obj is Gst.ObjectClass other && this.Equals(other);

		public override int GetHashCode() => this.Handle.GetHashCode();
	}
}
