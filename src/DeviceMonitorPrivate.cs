using System;

namespace Gst;

/// <remarks>
/// This is a workaround to declare an opaque struct. It is not intended to be
/// constructed manually. It is not usable without pointers.
/// </remarks>
public sealed class DeviceMonitorPrivate
{
    public Gst.Internal.DeviceMonitorPrivateOwnedHandle Handle { get; }

    /// <summary>
    /// Wraps an existing handle only; there is no parameterless constructor for this record.
    /// </summary>
    public DeviceMonitorPrivate(Gst.Internal.DeviceMonitorPrivateOwnedHandle handle) => Handle = handle;

    public bool Equals(DeviceMonitorPrivate? other)
    {
        if (other is null)
            return false;

        if (ReferenceEquals (this, other))
            return true;

        // Equality depends only on the handle.
        return Handle.Equals(other.Handle);
    }

    /// <summary>
    /// Null or an object of another type is never equal.
    /// </summary>
    public override bool Equals(object obj) => ReferenceEquals(this, obj) || (obj is DeviceMonitorPrivate other && Equals(other));
    public override int GetHashCode() => Handle.GetHashCode();
}
