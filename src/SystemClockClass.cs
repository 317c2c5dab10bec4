/*
 * Wraps an owned handle to the native class structure of the system clock, either supplied by the
 * caller or created by the parameterless constructor. Equality and hash codes are both based on
 * that handle.
 */
using System;

namespace Gst
{
    public sealed class SystemClockClass
    {
        public Gst.Internal.SystemClockClassOwnedHandle Handle { get; }

        public SystemClockClass(Gst.Internal.SystemClockClassOwnedHandle handle)
        {
            Handle = handle;
        }
        
        public SystemClockClass() : this(Gst.Internal.SystemClockClassOwnedHandle.Create())
        {
        }

        /// <summary>
        /// Equal when the Handle objects are equal, which matches GetHashCode.
        /// </summary>
        public bool Equals(SystemClockClass? other)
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

            return obj is SystemClockClass other && Equals(other);
        }

        public override int GetHashCode() => Handle.GetHashCode();
    }
}
