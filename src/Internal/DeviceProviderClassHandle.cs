/*
 * Wraps pointers to a native device provider class structure so managed code can read its parent
 * GObject class, its factory pointer and its probe, start and stop callbacks. The handle begins at
 * the zero pointer and stays invalid until a derived type stores one. Each getter guards against
 * closed or zero handles, copies the entire class structure out of native memory and returns a
 * single field, so reading all five values takes five separate copies. Equality and hashing rely
 * only on the native pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal;

/// <summary>
/// A safe handle for native GstDeviceProviderClass values.
/// </summary>
public abstract class DeviceProviderClassHandle : SafeHandle
{
    /// <summary>
    /// Indicates whether the handle is invalid (null pointer).
    /// </summary>
    public sealed override bool IsInvalid => handle == IntPtr.Zero;

    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceProviderClassHandle"/> class.
    /// </summary>
    /// <param name="ownsHandle">True if the handle should be released when disposed, false otherwise.</param>
    protected DeviceProviderClassHandle(bool ownsHandle)
        : base(IntPtr.Zero, ownsHandle)
    {
    }

    /// <summary>
    /// Gets the parent GObject class.
    /// </summary>
    public ObjectClassData GetParentClass()
    {
        // This is the same guard the other getters use; without it, a closed or zero handle would
        // be handed to the marshaller.
        if (IsClosed || IsInvalid)
        {
            throw new InvalidOperationException("Handle is closed or invalid");
        }

        return Marshal.PtrToStructure<DeviceProviderClassData>(handle).ParentClass;
    }

    /// <summary>
    /// Gets the underlying factory pointer.
    /// </summary>
    public IntPtr GetFactory()
    {
        if (IsClosed || IsInvalid)
        {
            throw new InvalidOperationException("Handle is closed or invalid");
        }

        // The factory is returned as a raw, unwrapped pointer, and any further handling is up to
        // the caller.
        return Marshal.PtrToStructure<DeviceProviderClassData>(handle).Factory;
    }

    /// <summary>
    /// Gets the probe callback.
    /// </summary>
    public DeviceProviderClassData.ProbeCallback GetProbe()
    {
        if (IsClosed || IsInvalid)
        {
            throw new InvalidOperationException("Handle is closed or invalid");
        }

        return Marshal.PtrToStructure<DeviceProviderClassData>(handle).Probe;
    }

    /// <summary>
    /// Gets the start callback.
    /// </summary>
    public DeviceProviderClassData.StartCallback GetStart()
    {
        if (IsClosed || IsInvalid)
        {
            throw new InvalidOperationException("Handle is closed or invalid");
        }

        return Marshal.PtrToStructure<DeviceProviderClassData>(handle).Start;
    }

    /// <summary>
    /// Gets the stop callback.
    /// </summary>
    public DeviceProviderClassData.StopCallback GetStop()
    {
        if (IsClosed || IsInvalid)
        {
            throw new InvalidOperationException("Handle is closed or invalid");
        }

        return Marshal.PtrToStructure<DeviceProviderClassData>(handle).Stop;
    }

    /// <summary>
    /// Determines whether the specified <see cref="DeviceProviderClassHandle"/> is equal to this instance.
    /// </summary>
    /// <param name="other">Another <see cref="DeviceProviderClassHandle"/> to compare to.</param>
    public bool Equals(DeviceProviderClassHandle? other)
    {
        if (other is null)
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        // Distinct wrappers sharing one native pointer compare equal, and the closed state is not
        // consulted.
        return handle.Equals(other.handle);
    }

    /// <inheritdoc/>
    public override bool Equals(object? obj)
    {
        // A handle of another wrapper family never matches, even with the same pointer, because
        // the type test fails.
        return ReferenceEquals(this, obj) || obj is DeviceProviderClassHandle other && Equals(other);
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Consistent with Equals.
        return handle.GetHashCode();
    }
}
