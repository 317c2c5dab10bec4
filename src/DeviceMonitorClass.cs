using System;

namespace Gst;

/// <remarks>
/// This is a workaround to declare an opaque struct. It is not intended to be
/// constructed manually. It is not usable without pointers.
/// </remarks>
public sealed class DeviceMonitorClass
{
    public Gst.Internal.DeviceMonitorClassOwnedHandle Handle { get; }

    /// <summary>
    /// Wraps an existing class record handle.
    /// </summary>
    public DeviceMonitorClass(Gst.Internal.DeviceMonitorClassOwnedHandle handle) => Handle = handle;
    /// <summary>
    /// Allocates a new native record; the type remark says it is not meant to be built by hand.
    /// </summary>
    public DeviceMonitorClass() : this(Gst.Internal.DeviceMonitorClassOwnedHandle.Create()) { }

    public bool Equals(DeviceMonitorClass? other)
    {
        if (other is null)
            return false;

        if (ReferenceEquals (this, other))
            return true;

        // Equality and hashing both depend only on the handle.
        return Handle.Equals(other.Handle);
    }

    /// <summary>
    /// Null or an object of another type is never equal.
    /// </summary>
    public override bool Equals(object obj) => ReferenceEquals(this, obj) || (obj is DeviceMonitorClass other && Equals(other));
    public override int GetHashCode() => Handle.GetHashCode();
}
