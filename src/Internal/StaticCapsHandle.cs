/*
 * Gives access to a native StaticCaps record through the StaticCapsData layout, whose two fields
 * are exposed as raw pointers. Accessors check the handle and marshal the whole structure out, and
 * setters write it back. Copies use GObject's boxed copy with the StaticCaps GType, and equality
 * compares native addresses only.
 */
namespace Gst.Internal
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Non-owning native ABI handle for Gst.StaticCaps
    /// </summary>
    public abstract class StaticCapsHandle : SafeHandle, IEquatable<StaticCapsHandle>
    {
        public sealed override bool IsInvalid
        {
            get { return handle == IntPtr.Zero; }
        }

        protected StaticCapsHandle(bool ownsHandle)
            : base(IntPtr.Zero, ownsHandle)
        {
        }

        public StaticCapsOwnedHandle OwnedCopy()
        {
            // Wraps the pointer returned by BoxedCopy for the StaticCaps GType in a new owned
            // handle.
            return new StaticCapsOwnedHandle(GObject.Internal.Functions.BoxedCopy(StaticCaps.GetGType(), handle));
        }

        public StaticCapsUnownedHandle UnownedCopy()
        {
            return new StaticCapsUnownedHandle(GObject.Internal.Functions.BoxedCopy(StaticCaps.GetGType(), handle));
        }

        /// <summary>
        /// Returns the stored pointer as is; it may be zero, and nothing here reads or wraps what
        /// it points to.
        /// </summary>
        public IntPtr GetCaps()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<StaticCapsData>(handle);
            return data.Caps;
        }

        /// <summary>
        /// Replaces only the pointer value; the code neither copies the data behind value nor frees
        /// the data behind the previous pointer, so the lifetime of both stays with the caller.
        /// </summary>
        public void SetCaps(IntPtr value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<StaticCapsData>(handle);
            data.Caps = value;
            Marshal.StructureToPtr<StaticCapsData>(data, handle, false);
        }

        public IntPtr GetString()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<StaticCapsData>(handle);
            return data.String;
        }

        public void SetString(IntPtr value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            // Reads the structure first so that writing String back leaves Caps unchanged.
            var data = Marshal.PtrToStructure<StaticCapsData>(handle);
            data.String = value;
            Marshal.StructureToPtr<StaticCapsData>(data, handle, false);
        }

        public bool Equals(StaticCapsHandle other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return handle.Equals(other.handle);
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj) || obj is StaticCapsHandle o && Equals(o);
        }

        public override int GetHashCode()
        {
            return handle.GetHashCode();
        }
    }
}
