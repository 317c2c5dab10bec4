/*
 * Abstract SafeHandle base over a pointer to a SharedTaskPool class structure, giving read-only
 * access to its parent-class field and address-based equality.
 */
namespace Gst.Internal
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Generic handle (opaque pointer) for Class::SharedTaskPool *
    /// </summary>
    public abstract class SharedTaskPoolClassHandle : SafeHandle
    {
        public sealed override bool IsInvalid
        {
            get { return handle == IntPtr.Zero; }
        }

        protected SharedTaskPoolClassHandle(bool ownsHandle)
            : base(IntPtr.Zero, ownsHandle)
        {
        }

        /// <summary>
        /// Marshals the whole SharedTaskPoolClassData structure after the closed-or-zero check and
        /// returns its ParentClass field; no setter is declared here.
        /// </summary>
        public TaskPoolClassData GetParentClass()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var data = Marshal.PtrToStructure<SharedTaskPoolClassData>(handle);
            return data.ParentClass;
        }

        /// <summary>
        /// The class does not declare IEquatable&lt;SharedTaskPoolClassHandle&gt;, so this overload
        /// is reached only by direct calls or through Equals(object).
        /// </summary>
        public bool Equals(SharedTaskPoolClassHandle other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return handle.Equals(other.handle);
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj) || obj is SharedTaskPoolClassHandle o && Equals(o);
        }

        public override int GetHashCode()
        {
            return handle.GetHashCode();
        }
    }
}
