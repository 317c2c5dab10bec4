/*
 * Wraps a pointer to a native Segment record and reads or writes its fields through the
 * SegmentData layout. Each accessor first rejects a closed or zero handle, then marshals the whole
 * structure out of native memory. Getters return one field of that copy, while setters change one
 * field and marshal the whole structure back to the same address. OwnedCopy and UnownedCopy
 * duplicate the record with GObject's boxed copy and wrap the new pointer. Equality and hashing
 * use only the native address, not the field values or the subclass.
 */
namespace Gst.Internal
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Non-owning native ABI handle for Gst.Segment
    /// </summary>
    public abstract class SegmentHandle : SafeHandle, IEquatable<SegmentHandle>
    {
        /// <summary>
        /// A zero pointer is the only invalid value, matching the IntPtr.Zero passed to the base
        /// constructor, so a handle stays invalid until a subclass sets a pointer.
        /// </summary>
        public sealed override bool IsInvalid
        {
            get { return handle == IntPtr.Zero; }
        }

        /// <summary>
        /// ownsHandle is passed straight to SafeHandle, which uses it to decide whether
        /// ReleaseHandle runs when the handle is disposed or finalized.
        /// </summary>
        protected SegmentHandle(bool ownsHandle)
            : base(IntPtr.Zero, ownsHandle)
        {
        }

        /// <summary>
        /// Calls BoxedCopy with the Segment GType on the current pointer and wraps the pointer it
        /// returns in a new SegmentOwnedHandle.
        /// </summary>
        public SegmentOwnedHandle OwnedCopy()
        {
            return new SegmentOwnedHandle(GObject.Internal.Functions.BoxedCopy(Segment.GetGType(), handle));
        }

        /// <summary>
        /// Runs the same BoxedCopy as OwnedCopy; only the wrapper type differs, and that type's own
        /// code decides what happens to the copy on release.
        /// </summary>
        public SegmentUnownedHandle UnownedCopy()
        {
            return new SegmentUnownedHandle(GObject.Internal.Functions.BoxedCopy(Segment.GetGType(), handle));
        }

        public SegmentFlags GetFlags()
        {
            // The guard runs before any memory access, so a disposed or zero handle raises
            // InvalidOperationException instead of reading from an invalid address; every accessor
            // below repeats it.
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            // PtrToStructure copies the whole SegmentData layout into a managed value, so each
            // getter reads all fields just to return one.
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            return data.Flags;
        }

        public void SetFlags(SegmentFlags value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            // The read before the write is needed because StructureToPtr writes the entire
            // structure; without it, every field other than Flags would be overwritten with
            // default values.
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            data.Flags = value;
            // Passing false for fDeleteOld writes over the old bytes without first calling
            // DestroyStructure on them.
            Marshal.StructureToPtr<SegmentData>(data, handle, false);
        }

        public double GetRate()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            return data.Rate;
        }

        public void SetRate(double value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            // Same read-modify-write as SetFlags: if Rate is 1.0 and Start is 5000, SetRate(2.0)
            // writes back Rate 2.0 with Start still 5000.
            data.Rate = value;
            Marshal.StructureToPtr<SegmentData>(data, handle, false);
        }

        public double GetAppliedRate()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            return data.AppliedRate;
        }

        public void SetAppliedRate(double value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            data.AppliedRate = value;
            Marshal.StructureToPtr<SegmentData>(data, handle, false);
        }

        public Format GetFormat()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            return data.Format;
        }

        public void SetFormat(Format value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            data.Format = value;
            Marshal.StructureToPtr<SegmentData>(data, handle, false);
        }

        public ulong GetBase()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            return data.Base;
        }

        public void SetBase(ulong value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            data.Base = value;
            Marshal.StructureToPtr<SegmentData>(data, handle, false);
        }

        public ulong GetOffset()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            return data.Offset;
        }

        public void SetOffset(ulong value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            data.Offset = value;
            Marshal.StructureToPtr<SegmentData>(data, handle, false);
        }

        public ulong GetStart()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            return data.Start;
        }

        /// <summary>
        /// The value is stored unchecked; nothing here compares it with Stop, Position or Duration,
        /// so any ordering between those fields is left to the caller.
        /// </summary>
        public void SetStart(ulong value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            data.Start = value;
            Marshal.StructureToPtr<SegmentData>(data, handle, false);
        }

        public ulong GetStop()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            return data.Stop;
        }

        public void SetStop(ulong value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            data.Stop = value;
            Marshal.StructureToPtr<SegmentData>(data, handle, false);
        }

        public ulong GetTime()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            return data.Time;
        }

        public void SetTime(ulong value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            data.Time = value;
            Marshal.StructureToPtr<SegmentData>(data, handle, false);
        }

        public ulong GetPosition()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            return data.Position;
        }

        public void SetPosition(ulong value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            data.Position = value;
            Marshal.StructureToPtr<SegmentData>(data, handle, false);
        }

        public ulong GetDuration()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            return data.Duration;
        }

        public void SetDuration(ulong value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SegmentData>(handle);
            data.Duration = value;
            Marshal.StructureToPtr<SegmentData>(data, handle, false);
        }

        /// <summary>
        /// Equality depends only on the native address: two separate handle objects wrapping the
        /// same pointer, say 0x2000, compare equal even if one is an owned and the other an unowned
        /// subclass. A null argument yields false.
        /// </summary>
        public bool Equals(SegmentHandle other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return handle.Equals(other.handle);
        }

        public override bool Equals(object obj)
        {
            // Any object that is not a SegmentHandle, including null, yields false; otherwise the
            // typed overload compares addresses.
            return ReferenceEquals(this, obj) || obj is SegmentHandle o && Equals(o);
        }

        public override int GetHashCode()
        {
            // Hashes the same pointer that Equals compares, so equal handles always produce equal
            // hash codes and can serve as dictionary keys.
            return handle.GetHashCode();
        }
    }
}
