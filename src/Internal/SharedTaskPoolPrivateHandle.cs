/*
 * Abstract SafeHandle base for an opaque private pointer whose layout is not marshalled, so it
 * exposes no field accessors. Copying is refused, and equality and hashing use the native address.
 */
namespace Gst.Internal
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Non-owning generic handle (opaque pointer) for SharedTaskPoolPrivate *
    /// </summary>
    public abstract class SharedTaskPoolPrivateHandle : SafeHandle
    {
        public sealed override bool IsInvalid
        {
            get { return handle == IntPtr.Zero; }
        }

        protected SharedTaskPoolPrivateHandle(bool ownsHandle)
            : base(IntPtr.Zero, ownsHandle)
        {
        }

        /// <summary>
        /// Always throws NotSupportedException, as does UnownedCopy, so a second handle to the same
        /// pointer cannot be made through these methods.
        /// </summary>
        public SharedTaskPoolPrivateOwnedHandle OwnedCopy()
        {
            throw new NotSupportedException("Can't create a copy of this handle");
        }

        public SharedTaskPoolPrivateUnownedHandle UnownedCopy()
        {
            throw new NotSupportedException("Can't create a copy of this handle");
        }

        /// <summary>
        /// Two handles are equal exactly when they wrap the same address; null gives false.
        /// </summary>
        public bool Equals(SharedTaskPoolPrivateHandle other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            return handle.Equals(other.handle);
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj) || obj is SharedTaskPoolPrivateHandle o && Equals(o);
        }

        public override int GetHashCode()
        {
            return handle.GetHashCode();
        }
    }
}
