/*
 * Wraps pointers to a native device monitor class structure and exposes only its parent GObject
 * class, along with a bare wrapper for an array of such pointers. Handles start at the zero
 * pointer and stay invalid until a derived type sets one. GetParentClass checks the handle, then
 * copies the class structure from native memory and returns its parent part. Equality and hashing
 * go by the native pointer alone.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal;

/// <summary>
/// A safe handle for native GstDeviceMonitorClass values.
/// </summary>
public abstract class DeviceMonitorClassHandle : SafeHandle
{
    /// <summary>
    /// Indicates whether the handle is invalid (null pointer).
    /// </summary>
    public sealed override bool IsInvalid => handle == IntPtr.Zero;

    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceMonitorClassHandle"/> class.
    /// </summary>
    /// <param name="ownsHandle">True if the handle should be released when disposed, false otherwise.</param>
    protected DeviceMonitorClassHandle(bool ownsHandle)
        : base(IntPtr.Zero, ownsHandle)
    {
    }

    /// <summary>
    /// Gets the parent GObject class.
    /// </summary>
    public ObjectClassData GetParentClass()
    {
        // A closed or zero handle throws here rather than reaching the native read below.
        if (IsClosed || IsInvalid)
        {
            throw new InvalidOperationException("Handle is closed or invalid");
        }

        return Marshal.PtrToStructure<DeviceMonitorClassData>(handle).ParentClass;
    }

    /// <summary>
    /// Determines whether the specified <see cref="DeviceMonitorClassHandle"/> is equal to this instance.
    /// </summary>
    /// <param name="other">Another <see cref="DeviceMonitorClassHandle"/> to compare to.</param>
    public bool Equals(DeviceMonitorClassHandle? other)
    {
        if (other is null)
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        // Compares pointers, not identity, so two wrappers around one native class are equal.
        return handle.Equals(other.handle);
    }

    /// <inheritdoc/>
    public override bool Equals(object? obj)
    {
        // The type test also rejects null and handles of other wrapper families, even if they hold
        // the same pointer.
        return ReferenceEquals(this, obj) || obj is DeviceMonitorClassHandle other && Equals(other);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Matches Equals by hashing the pointer.
        return handle.GetHashCode();
    }
}

/// <summary>
/// A safe handle for native GstDeviceMonitorClass** (array of pointers) values.
/// </summary>
public abstract class DeviceMonitorClassArrayHandle : SafeHandle
{
    /// <summary>
    /// Indicates whether the handle is invalid (null pointer).
    /// </summary>
    public sealed override bool IsInvalid => handle == IntPtr.Zero;

    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceMonitorClassArrayHandle"/> class.
    /// </summary>
    /// <param name="ownsHandle">True if the handle should be released when disposed, false otherwise.</param>
    protected DeviceMonitorClassArrayHandle(bool ownsHandle)
        : base(IntPtr.Zero, ownsHandle)
    {
    }
}
