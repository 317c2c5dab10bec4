using System;

namespace Gst;

/// <remarks>
/// This is a workaround to declare an opaque struct. It is not intended to be
/// constructed manually. It is not usable without pointers.
/// </remarks>
public sealed class DeviceClass
{
    public Gst.Internal.DeviceClassOwnedHandle Handle { get; }

    /// <summary>
    /// Wraps an existing class record handle.
    /// </summary>
    public DeviceClass(Gst.Internal.DeviceClassOwnedHandle handle) => Handle = handle;
    /// <summary>
    /// Allocates a new native record; the type remark says it is not intended for manual
    /// construction.
    /// </summary>
    public DeviceClass() : this(Gst.Internal.DeviceClassOwnedHandle.Create()) { }

    public bool Equals(DeviceClass? other)
    {
        if (other is null)
            return false;

        if (ReferenceEquals (this, other))
            return true;

        // Equality and hashing both depend only on the handle.
        return Handle.Equals(other.Handle);
    }

    /// <summary>
    /// Null or any other type gives false.
    /// </summary>
    public override bool Equals(object obj) => ReferenceEquals(this, obj) || (obj is DeviceClass other && Equals(other));
    public override int GetHashCode() => Handle.GetHashCode();
}
