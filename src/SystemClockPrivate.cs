/*
 * Wraps an owned handle to the system clock's private data, built only from an existing handle.
 * Equality and hashing both defer to Handle.
 */
using System;

namespace Gst
{
    public sealed class SystemClockPrivate
    {
        public Gst.Internal.SystemClockPrivateOwnedHandle Handle { get; }

        public SystemClockPrivate(Gst.Internal.SystemClockPrivateOwnedHandle handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// Reference-equal wrappers short-circuit before the Handle comparison.
        /// </summary>
        public bool Equals(SystemClockPrivate? other)
        {
            if (other is null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            return Handle.Equals(other.Handle);
        }

        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            return obj is SystemClockPrivate other && Equals(other);
        }

        public override int GetHashCode() => Handle.GetHashCode();
    }
}
