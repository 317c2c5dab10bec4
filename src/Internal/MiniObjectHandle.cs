/*
 * Wraps a pointer to a native mini object and reads or writes its fields in place. Every accessor
 * first rejects a closed or zero handle, then marshals the whole MiniObjectData structure out of
 * native memory. Setters change one field and marshal the structure back to the same address.
 * OwnedCopy and UnownedCopy ask GObject to copy the boxed value under the MiniObject type and wrap
 * the new pointer with the chosen ownership. Equality and hashing follow the raw pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	public abstract class MiniObjectHandle : SafeHandle, System.IEquatable<MiniObjectHandle> {
		public sealed override bool IsInvalid {
			get {
				return handle == IntPtr.Zero;
			}
		}

		/// <summary>
		/// The handle starts as zero, so IsInvalid holds until a subclass stores a real pointer;
		/// ownsHandle decides whether ReleaseHandle runs when the handle is disposed.
		/// </summary>
		protected MiniObjectHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public MiniObjectOwnedHandle OwnedCopy ()
		{
			// BoxedCopy yields a new pointer, and the two copy methods differ only in the wrapper
			// type, owned here and unowned below.
			return new MiniObjectOwnedHandle (GObject.Internal.Functions.BoxedCopy (Gst.MiniObject.GetGType (), handle));
		}

		public MiniObjectUnownedHandle UnownedCopy ()
		{
			return new MiniObjectUnownedHandle (GObject.Internal.Functions.BoxedCopy (Gst.MiniObject.GetGType (), handle));
		}

		public nuint GetType ()
		{
			// Each accessor repeats this guard, so a disposed or zero handle throws
			// InvalidOperationException instead of having its pointer dereferenced.
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			MiniObjectData data = Marshal.PtrToStructure<MiniObjectData> (handle);
			return data.Type;
		}

		public void SetType (nuint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			// A setter copies the whole structure out, changes one field and writes every field
			// back, so values native code writes between those two steps are replaced.
			MiniObjectData data = Marshal.PtrToStructure<MiniObjectData> (handle);
			data.Type = value;
			// Passing false for fDeleteOld keeps StructureToPtr from freeing anything the old
			// native fields referenced before it overwrites them.
			Marshal.StructureToPtr<MiniObjectData> (data, handle, false);
		}

		public int GetRefcount ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			MiniObjectData data = Marshal.PtrToStructure<MiniObjectData> (handle);
			return data.Refcount;
		}

		public void SetRefcount (int value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			MiniObjectData data = Marshal.PtrToStructure<MiniObjectData> (handle);
			data.Refcount = value;
			Marshal.StructureToPtr<MiniObjectData> (data, handle, false);
		}

		public int GetLockstate ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			MiniObjectData data = Marshal.PtrToStructure<MiniObjectData> (handle);
			return data.Lockstate;
		}

		public void SetLockstate (int value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			MiniObjectData data = Marshal.PtrToStructure<MiniObjectData> (handle);
			data.Lockstate = value;
			Marshal.StructureToPtr<MiniObjectData> (data, handle, false);
		}

		public uint GetFlags ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			MiniObjectData data = Marshal.PtrToStructure<MiniObjectData> (handle);
			return data.Flags;
		}

		public void SetFlags (uint value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			MiniObjectData data = Marshal.PtrToStructure<MiniObjectData> (handle);
			data.Flags = value;
			Marshal.StructureToPtr<MiniObjectData> (data, handle, false);
		}

		/// <summary>
		/// Copy, Dispose and Free come back as managed delegates built from the function pointers
		/// stored in the native structure.
		/// </summary>
		public MiniObjectCopyFunction GetCopy ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			MiniObjectData data = Marshal.PtrToStructure<MiniObjectData> (handle);
			return data.Copy;
		}

		public void SetCopy (MiniObjectCopyFunction value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			MiniObjectData data = Marshal.PtrToStructure<MiniObjectData> (handle);
			// Native memory keeps only a function pointer for this delegate, so the caller must
			// keep the delegate reachable while native code may call it.
			data.Copy = value;
			Marshal.StructureToPtr<MiniObjectData> (data, handle, false);
		}

		public MiniObjectDisposeFunction GetDispose ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			MiniObjectData data = Marshal.PtrToStructure<MiniObjectData> (handle);
			return data.Dispose;
		}

		public void SetDispose (MiniObjectDisposeFunction value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			MiniObjectData data = Marshal.PtrToStructure<MiniObjectData> (handle);
			data.Dispose = value;
			Marshal.StructureToPtr<MiniObjectData> (data, handle, false);
		}

		public MiniObjectFreeFunction GetFree ()
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			MiniObjectData data = Marshal.PtrToStructure<MiniObjectData> (handle);
			return data.Free;
		}

		public void SetFree (MiniObjectFreeFunction value)
		{
			if (IsClosed || IsInvalid)
				throw new InvalidOperationException ("Handle is closed or invalid");
			MiniObjectData data = Marshal.PtrToStructure<MiniObjectData> (handle);
			data.Free = value;
			Marshal.StructureToPtr<MiniObjectData> (data, handle, false);
		}

		public bool Equals (MiniObjectHandle other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			// Handles are equal when they wrap the same address, whatever their subclass or
			// ownership; GetHashCode hashes that same address.
			return this.handle.Equals (other.handle);
		}

		public override bool Equals (object obj)
		{
			if (obj is null)
				return false;
			if (ReferenceEquals (this, obj))
				return true;
			// A non-handle object becomes null through as, and the typed overload then returns
			// false.
			return Equals (obj as MiniObjectHandle);
		}

		public override int GetHashCode ()
		{
			return this.handle.GetHashCode ();
		}
	}
}
