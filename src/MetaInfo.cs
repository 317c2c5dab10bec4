/*
 * Wraps a native meta-info handle, whose size field is read and written directly through the
 * handle. New builds an info from an API type, an implementation name and a size. IsCustom queries
 * the native info. Equality and hashing follow the handle.
 */
namespace Gst {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using TL = Gst.Internal.TypeList;
	using VersionAttribute = GLib.VersionAttribute;

	/// <summary>Opaque structure.</summary>
	public sealed class MetaInfo
	{
		public Gst.Internal.MetaInfoOwnedHandle Handle { get; }

		public MetaInfo(Gst.Internal.MetaInfoOwnedHandle handle)
		{
			Handle = handle;
		}

		public MetaInfo() : this (Gst.Internal.MetaInfoOwnedHandle.Create())
		{
		}

		/// <summary>
		/// There is no managed copy, so a value set here is read back from the handle.
		/// </summary>
		public nuint Size {
			get {
				return Handle.GetSize();
			}
			set {
				Handle.SetSize(value);
			}
		}

		[VersionAttribute("1.24")]
		public static Gst.MetaInfo New(GObject.Type api, string impl, nuint size) 
		{
			// The name handle is disposed on return and only needs to outlive the native call.
			using var implAsNativeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(impl);
			var resultUnownedHandle = Gst.Internal.MetaInfo.New(api, implAsNativeOwnedHandle, size);
			// No validity check is made, so the result is always wrapped.
			var resultOwnedHandle = resultUnownedHandle.Copy();
			var result = new Gst.MetaInfo(resultOwnedHandle);
			return result;
		}

		[VersionAttribute("1.20")]
		public bool IsCustom() 
		{
			var selfOwnedHandle = Handle;
			var result = Gst.Internal.MetaInfo.IsCustom(selfOwnedHandle);
			return result;
		}

		public bool Equals(Gst.MetaInfo? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			// Wrappers over equal handles compare equal even when they are distinct objects.
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj) => ReferenceEquals(this, obj) || obj is Gst.MetaInfo other && this.Equals(other);

		public override int GetHashCode() => this.Handle.GetHashCode();
	}
}
