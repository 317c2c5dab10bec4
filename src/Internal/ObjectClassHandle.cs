/*
 * Wraps a pointer to a native object class structure and exposes three of its fields read-only.
 * Each getter rejects a closed or zero handle, marshals the whole ObjectClassData out of native
 * memory and returns one field. Equality compares the raw pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	public abstract class ObjectClassHandle : SafeHandle {
		public sealed override bool IsInvalid {
			get {
				return handle == IntPtr.Zero;
			}
		}

		protected ObjectClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public GObject.Internal.InitiallyUnownedClassData GetParentClass ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ObjectClassData data = Marshal.PtrToStructure<ObjectClassData> (handle);
			// The parent class comes back as a managed copy made by marshaling, so changing it
			// does not touch native memory.
			return data.ParentClass;
		}

		public IntPtr GetPathStringSeparator ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ObjectClassData data = Marshal.PtrToStructure<ObjectClassData> (handle);
			// The separator is returned as a raw pointer, and no string conversion happens here.
			return data.PathStringSeparator;
		}

		public ObjectClassData.DeepNotifyCallback GetDeepNotify ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			ObjectClassData data = Marshal.PtrToStructure<ObjectClassData> (handle);
			return data.DeepNotify;
		}

		public bool Equals (ObjectClassHandle other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return this.handle.Equals (other.handle);
		}

		public override bool Equals (object obj)
		{
			if (obj is null)
				return false;
			if (ReferenceEquals (this, obj))
				return true;
			return Equals (obj as ObjectClassHandle);
		}

		public override int GetHashCode ()
		{
			return this.handle.GetHashCode ();
		}
	}
}
