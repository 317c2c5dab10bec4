namespace Gst {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using GObject = GObject;
	using TL = Gst.Internal.TypeList;
	using VersionAttribute = GLib.VersionAttribute;

	/// <summary>Base class for refcounted objects</summary>
	public sealed class MiniObject : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<Gst.MiniObject>, IDisposable
	{
		/// <summary>
		/// Equality, hashing and Dispose all go through this handle, so they follow the native
		/// object rather than the wrapper.
		/// </summary>
		public Gst.Internal.MiniObjectOwnedHandle Handle { get; }

		public MiniObject(Gst.Internal.MiniObjectOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// Uses the managed-handle factory, unlike the other structure wrappers, which use the
		/// owned-handle factory.
		/// </summary>
		public MiniObject() : this (Gst.Internal.MiniObjectManagedHandle.Create())
		{
		}

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle)
		{
			// When the caller keeps ownership, FromUnowned is used so this wrapper gets its own
			// handle instead of taking over the caller's.
			var ownedHandle = ownsHandle ? new Gst.Internal.MiniObjectOwnedHandle(handle) : Gst.Internal.MiniObjectOwnedHandle.FromUnowned(handle);
			return new Gst.MiniObject (ownedHandle);
		}

		public static GObject.Type GetGType()
		{
			var resultAsNative = Gst.Internal.MiniObject.GetGType();
			var result = (GObject.Type) resultAsNative;
			return result;
		}

		public int Refcount {
			get {
				return Handle.GetRefcount();
			}
			set {
				// Writing Refcount or Lockstate changes the native counters directly and bypasses
				// Ref, Unref, Lock and Unlock.
				Handle.SetRefcount(value);
			}
		}

		public int Lockstate {
			get {
				return Handle.GetLockstate();
			}
			set {
				Handle.SetLockstate(value);
			}
		}

		public uint Flags {
			get {
				return Handle.GetFlags();
			}
			set {
				Handle.SetFlags(value);
			}
		}

		/// <summary>Add <paramref name="parent"/> as a parent of this mini object.</summary>
		/// <param name="parent">a #GstMiniObject to be set as the parent of this mini object.</param>
		[VersionAttribute("1.16")]
		public void AddParent(Gst.MiniObject parent) 
		{
			var selfOwnedHandle = Handle;
			var parentOwnedHandle = parent.Handle;
			Gst.Internal.MiniObject.AddParent(selfOwnedHandle, parentOwnedHandle);
		}

		/// <summary>Create a copy of this mini object using its copy function.</summary>
		public Gst.MiniObject? GetCopy() 
		{
			var miniObjectOwnedHandle = Handle;
			var resultOwnedHandle = Gst.Internal.MiniObject.Copy(miniObjectOwnedHandle);
			// A NULL copy result is returned as null instead of an invalid wrapper.
			if (resultOwnedHandle.IsInvalid)
				return null;
			var result = new Gst.MiniObject(resultOwnedHandle);
			return result;
		}

		/// <summary>This function gets back user data pointers stored via
		/// qdata on this mini object.</summary>
		public nint GetQdata(GLib.Quark quark) 
		{
			var miniObjectOwnedHandle = Handle;
			var result = Gst.Internal.MiniObject.GetQdata(miniObjectOwnedHandle, quark);
			return result;
		}

		/// <summary>Check if this mini object is writable.</summary>
		public bool IsWritable() 
		{
			var miniObjectOwnedHandle = Handle;
			var result = Gst.Internal.MiniObject.IsWritable(miniObjectOwnedHandle);
			return result;
		}

		public bool Lock(Gst.LockFlags flags) 
		{
			var miniObjectOwnedHandle = Handle;
			var result = Gst.Internal.MiniObject.Lock(miniObjectOwnedHandle, flags);
			return result;
		}

		/// <summary>Checks if a mini object is writable.  If not, a writable copy is made and
		/// returned.  This gives away the reference to the original mini object,
		/// and returns a reference to the new object.</summary>
		public Gst.MiniObject? MakeWritable() 
		{
			// MakeWritable gives away the reference it is passed, so an unowned copy is passed;
			// this keeps the handle held by this wrapper from being released twice.
			var miniObjectUnownedHandle = Handle.UnownedCopy();
			var resultOwnedHandle = Gst.Internal.MiniObject.MakeWritable(miniObjectUnownedHandle);
			if (resultOwnedHandle.IsInvalid)
				return null;
			var result = new Gst.MiniObject(resultOwnedHandle);
			return result;
		}

		/// <summary>Increases the refcount of the given miniobject.</summary>
		public Gst.MiniObject Ref() 
		{
			var miniObjectOwnedHandle = Handle;
			// The new reference gets its own wrapper; dispose it separately from this one.
			var resultOwnedHandle = Gst.Internal.MiniObject.Ref(miniObjectOwnedHandle);
			var result = new Gst.MiniObject(resultOwnedHandle);
			return result;
		}

		/// <summary>Remove <paramref name="parent"/> as a parent of this mini object.</summary>
		/// <param name="parent">a #GstMiniObject to remove as the parent of this mini object.</param>
		[VersionAttribute("1.16")]
		public void RemoveParent(Gst.MiniObject parent) 
		{
			var selfOwnedHandle = Handle;
			var parentOwnedHandle = parent.Handle;
			Gst.Internal.MiniObject.RemoveParent(selfOwnedHandle, parentOwnedHandle);
		}

		/// <summary>This sets an opaque, named pointer on a miniobject.
		/// The name is specified through a #GQuark (retrieved e.g. via
		/// g_quark_from_static_string()), and the pointer
		/// can be gotten back via <see cref="Gst.MiniObject.GetQdata"/>.
		/// Setting a previously set user data pointer, overrides (frees)
		/// the old pointer set, using <c>NULL</c> as pointer essentially
		/// removes the data stored.
		/// 
		/// <paramref name="destroy"/> may be specified which is called with <paramref name="data"/> as argument
		/// when this mini object is disposed, or the data is being overwritten by
		/// a call to <see cref="Gst.MiniObject.SetQdata"/> with the same <paramref name="quark"/>.</summary>
		/// <param name="quark">A #GQuark, naming the user data pointer</param>
		/// <param name="data">An opaque user data pointer</param>
		/// <param name="destroy">Function to invoke with <paramref name="data"/> as argument, when <paramref name="data"/>
		///           needs to be freed; it must stay alive until then</param>
		public void SetQdata(GLib.Quark quark, nint data, GLib.Internal.DestroyNotify? destroy) 
		{
			var miniObjectOwnedHandle = Handle;
			Gst.Internal.MiniObject.SetQdata(miniObjectOwnedHandle, quark, data, destroy);
		}

		/// <summary>This function gets back user data pointers stored via
		/// qdata and removes the data from this mini object
		/// without executing the destroy function</summary>
		public nint StealQdata(GLib.Quark quark) 
		{
			var miniObjectOwnedHandle = Handle;
			var result = Gst.Internal.MiniObject.StealQdata(miniObjectOwnedHandle, quark);
			return result;
		}

		public void Unlock(Gst.LockFlags flags) 
		{
			var miniObjectOwnedHandle = Handle;
			Gst.Internal.MiniObject.Unlock(miniObjectOwnedHandle, flags);
		}

		/// <summary>Decreases the refcount of the mini object.</summary>
		public void Unref() 
		{
			var miniObjectOwnedHandle = Handle;
			// This drops a native reference without disposing Handle, so Handle may still release
			// its own reference later.
			Gst.Internal.MiniObject.Unref(miniObjectOwnedHandle);
		}

		/// <summary>
		/// The raw pointer stays valid only while Handle is neither disposed nor released.
		/// </summary>
		nint GLib.BoxedRecord.GetHandle() => this.Handle.DangerousGetHandle();

		public bool Equals(Gst.MiniObject? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return this.Handle.Equals(other.Handle);
		}

		public override bool Equals(object? obj) => ReferenceEquals(this, obj) || obj is Gst.MiniObject other && this.Equals(other);

		public override int GetHashCode() => this.Handle.GetHashCode();

		/// <summary>Releases all resources that are managed in <see cref="Gst.MiniObject"/>.</summary>
		public void Dispose() {
			this.Handle.Dispose();
		}
	}
}
