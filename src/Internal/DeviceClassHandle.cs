/*
 * Wraps pointers to a native device class structure so managed code can read its parent GObject
 * class and its create-element and reconfigure-element callbacks, along with a bare wrapper for an
 * array of such pointers. Both handles start at the zero pointer, so they stay invalid until a
 * derived type stores a real pointer. Every getter first refuses closed or zero handles, then
 * copies the whole class structure out of native memory and returns one field, so each call sees
 * the current native contents. Equality and hashing use only the stored pointer, so separate
 * wrappers of one class compare equal.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal;

/// <summary>
/// A safe handle for native GstDeviceClass values.
/// </summary>
public abstract class DeviceClassHandle : SafeHandle
{
    /// <summary>
    /// Indicates whether the handle is invalid (null pointer).
    /// </summary>
    public sealed override bool IsInvalid => handle == IntPtr.Zero;

    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceClassHandle"/> class.
    /// </summary>
    /// <param name="ownsHandle">True if the handle should be released when disposed, false otherwise.</param>
    protected DeviceClassHandle(bool ownsHandle)
        : base(IntPtr.Zero, ownsHandle)
    {
    }

    /// <summary>
    /// Gets the parent GObject class.
    /// </summary>
    public ObjectClassData GetParentClass()
    {
        // Checked before every read, so a closed or zero handle throws instead of passing a bad
        // address to the marshaller.
        if (IsClosed || IsInvalid)
        {
            throw new InvalidOperationException("Handle is closed or invalid");
        }

        // The full structure is copied on each call just to take one field, so a caller needing
        // several fields repeats the native read each time.
        return Marshal.PtrToStructure<DeviceClassData>(handle).ParentClass;
    }

    /// <summary>
    /// Gets the create_element callback.
    /// </summary>
    public DeviceClassData.CreateElementCallback GetCreateElement()
    {
        if (IsClosed || IsInvalid)
        {
            throw new InvalidOperationException("Handle is closed or invalid");
        }

        return Marshal.PtrToStructure<DeviceClassData>(handle).CreateElement;
    }

    /// <summary>
    /// Gets the reconfigure_element callback.
    /// </summary>
    public DeviceClassData.ReconfigureElementCallback GetReconfigureElement()
    {
        if (IsClosed || IsInvalid)
        {
            throw new InvalidOperationException("Handle is closed or invalid");
        }

        return Marshal.PtrToStructure<DeviceClassData>(handle).ReconfigureElement;
    }

    /// <summary>
    /// Determines whether the specified <see cref="DeviceClassHandle"/> is equal to this instance.
    /// </summary>
    /// <param name="other">Another <see cref="DeviceClassHandle"/> to compare to.</param>
    public bool Equals(DeviceClassHandle? other)
    {
        if (other is null)
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        // Two distinct wrappers holding the same native pointer are equal, because only the
        // pointer value is compared and the closed state is not checked here.
        return handle.Equals(other.handle);
    }

    /// <inheritdoc/>
    public override bool Equals(object? obj)
    {
        return ReferenceEquals(this, obj) || obj is DeviceClassHandle other && Equals(other);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Hashes the same pointer that Equals compares, so equal handles share a hash code and can
        // serve as dictionary keys.
        return handle.GetHashCode();
    }
}

/// <summary>
/// A safe handle for native GstDeviceClass** (array of pointers) values.
/// </summary>
public abstract class DeviceClassArrayHandle : SafeHandle
{
    /// <summary>
    /// Indicates whether the handle is invalid (null pointer).
    /// </summary>
    public sealed override bool IsInvalid => handle == IntPtr.Zero;

    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceClassArrayHandle"/> class.
    /// </summary>
    /// <param name="ownsHandle">True if the handle should be released when disposed, false otherwise.</param>
    protected DeviceClassArrayHandle(bool ownsHandle)
        : base(IntPtr.Zero, ownsHandle)
    {
    }
}
