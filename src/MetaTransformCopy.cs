/*
 * Wraps a native handle holding a region flag, an offset and a size, each read and written
 * directly through the handle. Equality and hashing follow the handle.
 */
namespace Gst {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using TL = Gst.Internal.TypeList;
	using VersionAttribute = GLib.VersionAttribute;

	/// <summary>Opaque structure.</summary>
	public sealed class MetaTransformCopy
	{
		public Gst.Internal.MetaTransformCopyOwnedHandle Handle { get; }

		public MetaTransformCopy(Gst.Internal.MetaTransformCopyOwnedHandle handle)
		{
			Handle = handle;
		}

		public MetaTransformCopy() : this (Gst.Internal.MetaTransformCopyOwnedHandle.Create())
		{
		}

		/// <summary>
		/// The getter and setter forward to the handle, so other wrappers sharing the handle see
		/// the change.
		/// </summary>
		public bool Region {
			get {
				return Handle.GetRegion();
			}
			set {
				Handle.SetRegion(value);
			}
		}

		/// <summary>
		/// Offset and Size are independent values of type nuint. Nothing here checks that they
		/// agree with Region or with each other.
		/// </summary>
		public nuint Offset {
			get {
				return Handle.GetOffset();
			}
			set {
				Handle.SetOffset(value);
			}
		}

		public nuint Size {
			get {
				return Handle.GetSize();
			}
			set {
				Handle.SetSize(value);
			}
		}

		public bool Equals(Gst.MetaTransformCopy? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			// Null is unequal, the same reference is equal, and any other pair is compared by
			// handle.
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj) => ReferenceEquals(this, obj) || obj is Gst.MetaTransformCopy other && this.Equals(other);

		public override int GetHashCode() => this.Handle.GetHashCode();
	}
}
