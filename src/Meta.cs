/*
 * Wraps a native meta handle and forwards every operation to the Gst.Internal.Meta bindings.
 * Instance members read and write flags, compare and fetch sequence numbers, and serialize through
 * the wrapper's own handle. Static members register, look up and deserialize meta API types and
 * infos. Managed strings are turned into native string handles before each call, and returned
 * handles are wrapped in Meta or MetaInfo. Equality and hashing use the handle rather than the
 * wrapper reference.
 */
namespace Gst {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using TL = Gst.Internal.TypeList;
	using VersionAttribute = GLib.VersionAttribute;

	/// <summary>Opaque structure.</summary>
	public sealed class Meta
	{
		/// <summary>
		/// Set once by the constructor and never replaced; every instance member passes this handle
		/// to the native call.
		/// </summary>
		public Gst.Internal.MetaOwnedHandle Handle { get; }

		public Meta(Gst.Internal.MetaOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// Builds the wrapper around a handle from MetaOwnedHandle.Create rather than one taken
		/// from native code.
		/// </summary>
		public Meta() : this (Gst.Internal.MetaOwnedHandle.Create())
		{
		}

		/// <summary>
		/// Both accessors go straight to the handle with no managed copy, so a read reflects the
		/// latest value set through any wrapper sharing the handle.
		/// </summary>
		public MetaFlags Flags {
			get {
				return Handle.GetFlags();
			}
			set {
				Handle.SetFlags(value);
			}
		}

		[VersionAttribute("1.26")]
		public static bool ApiTypeAggregateParams(GObject.Type api, Gst.Structure aggregatedParams, Gst.Structure params0, Gst.Structure params1) 
		{
			var aggregatedParamsOwnedHandle = aggregatedParams.Handle;
			var params0OwnedHandle = params0.Handle;
			var params1OwnedHandle = params1.Handle;
			// The three structure handles are passed in the same order as the parameters, and the
			// native boolean is returned unchanged.
			var result = Gst.Internal.Meta.ApiTypeAggregateParams(api, aggregatedParamsOwnedHandle, params0OwnedHandle, params1OwnedHandle);
			return result;
		}

		[VersionAttribute("1.2")]
		public static string[] ApiTypeGetTags(GObject.Type api) 
		{
			var resultAsNativeUnmanaged = Gst.Internal.Meta.ApiTypeGetTags(api);
			var resultAsNative = (GLib.Internal.Utf8StringArrayNullTerminatedHandle)resultAsNativeUnmanaged;
			// Native code returns NULL for an API without tags, which is an empty array here.
			var result = resultAsNative.ConvertToStringArray() ?? Array.Empty<string>();
			return result;
		}

		public static bool ApiTypeHasTag(GObject.Type api, GLib.Quark tag) 
		{
			var result = Gst.Internal.Meta.ApiTypeHasTag(api, tag);
			return result;
		}

		public static GObject.Type ApiTypeRegister(string api, string[] tags) 
		{
			// The using declaration disposes the name handle when the method returns, so it lives
			// only for the duration of the native call.
			using var apiAsNativeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(api);
			GLib.Internal.Utf8StringArrayNullTerminatedHandle tagsAsNativeOwnedHandle = GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(tags);
			// The native result is cast to GObject.Type before being returned.
			var result = (GObject.Type) Gst.Internal.Meta.ApiTypeRegister(apiAsNativeOwnedHandle, tagsAsNativeOwnedHandle);
			return result;
		}

		[VersionAttribute("1.24")]
		public static Gst.Meta? Deserialize(Gst.Buffer buffer, ref byte data, nuint size, out uint consumed) 
		{
			var bufferOwnedHandle = buffer.Handle;
			// The data argument is passed by ref as the first byte of a buffer that is size bytes
			// long. The consumed value is whatever the native call writes, and it is set even when
			// no meta is returned.
			var resultUnownedHandle = Gst.Internal.Meta.Deserialize(bufferOwnedHandle, ref data, size, out consumed);
			// An invalid handle means no meta was produced, so null is returned instead of a
			// wrapper around it.
			if (resultUnownedHandle.IsInvalid)
				return null;
			var resultOwnedHandle = resultUnownedHandle.Copy();
			var result = new Gst.Meta(resultOwnedHandle);
			return result;
		}

		public static Gst.MetaInfo? GetInfo(string impl) 
		{
			using var implAsNativeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(impl);
			// GetInfo reports a name with no registered info by returning an invalid handle, which
			// becomes null here.
			var resultUnownedHandle = Gst.Internal.Meta.GetInfo(implAsNativeOwnedHandle);
			if (resultUnownedHandle.IsInvalid)
				return null;
			var resultOwnedHandle = resultUnownedHandle.Copy();
			var result = new Gst.MetaInfo(resultOwnedHandle);
			return result;
		}

		[VersionAttribute("1.20")]
		public static Gst.MetaInfo RegisterCustom(string name, string[] tags, Gst.CustomMetaTransformFunction transformFunc) 
		{
			using var nameAsNativeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
			GLib.Internal.Utf8StringArrayNullTerminatedHandle tagsAsNativeOwnedHandle = GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create(tags);
			// The wrapper holds the managed transform delegate. Its native callback and destroy
			// notify are handed to the native call, with IntPtr.Zero as user data.
			var transformFuncWrapper = new Gst.Internal.CustomMetaTransformFunctionNotifiedHandler(transformFunc);
			var resultUnownedHandle = Gst.Internal.Meta.RegisterCustom(nameAsNativeOwnedHandle, tagsAsNativeOwnedHandle, transformFuncWrapper.NativeCallback, IntPtr.Zero, transformFuncWrapper.DestroyNotify);
			// Unlike GetInfo and Deserialize, there is no validity check here, so the returned
			// handle is always wrapped.
			var resultOwnedHandle = resultUnownedHandle.Copy();
			var result = new Gst.MetaInfo(resultOwnedHandle);
			return result;
		}

		[VersionAttribute("1.24")]
		public static Gst.MetaInfo RegisterCustomSimple(string name) 
		{
			using var nameAsNativeOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
			var resultUnownedHandle = Gst.Internal.Meta.RegisterCustomSimple(nameAsNativeOwnedHandle);
			var resultOwnedHandle = resultUnownedHandle.Copy();
			var result = new Gst.MetaInfo(resultOwnedHandle);
			return result;
		}

		[VersionAttribute("1.16")]
		public int CompareSeqnum(Gst.Meta meta2) 
		{
			var selfOwnedHandle = Handle;
			var meta2OwnedHandle = meta2.Handle;
			// Returns the native comparison integer unchanged, with this meta as the first operand
			// and meta2 as the second.
			var result = Gst.Internal.Meta.CompareSeqnum(selfOwnedHandle, meta2OwnedHandle);
			return result;
		}

		[VersionAttribute("1.16")]
		public ulong GetSeqnum() 
		{
			var selfOwnedHandle = Handle;
			var result = Gst.Internal.Meta.GetSeqnum(selfOwnedHandle);
			return result;
		}

		[VersionAttribute("1.24")]
		public bool Serialize(Gst.ByteArrayInterface data) 
		{
			var selfOwnedHandle = Handle;
			var dataOwnedHandle = data.Handle;
			// The byte array's handle is passed as the output target, and the native success flag
			// is returned as is.
			var result = Gst.Internal.Meta.Serialize(selfOwnedHandle, dataOwnedHandle);
			return result;
		}

		public bool Equals(Gst.Meta? other)
		{
			// Null is never equal. The same reference is always equal. Otherwise the result
			// depends only on handle equality.
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return this.Handle.Equals(other.Handle);
		}

		/// <summary>
		/// Delegates to the typed overload, so a non-Meta object is never equal.
		/// </summary>
		public override bool Equals(object? obj) => ReferenceEquals(this, obj) || obj is Gst.Meta other && this.Equals(other);

		/// <summary>
		/// The hash is taken from the handle, so wrappers that compare equal also hash alike.
		/// </summary>
		public override int GetHashCode() => this.Handle.GetHashCode();
	}
}
