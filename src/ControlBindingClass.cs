/*
 * Wraps an owned handle to native control-binding class data. The parameterless constructor
 * creates a fresh handle through Create, and equality and hashing follow the handle.
 */
using System;
using GLib.Internal;
namespace Gst;

/// <summary> 
/// Base class for control bindings.
/// </summary>
public sealed class ControlBindingClass
{
    public Gst.Internal.ControlBindingClassOwnedHandle Handle { get; }

    public ControlBindingClass(Gst.Internal.ControlBindingClassOwnedHandle handle)
    {
        Handle = handle;
    }

    public ControlBindingClass() : this(Gst.Internal.ControlBindingClassOwnedHandle.Create())
    {
    }

    public bool Equals(ControlBindingClass? other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;
        // Two distinct wrappers are equal exactly when Handle.Equals says so.
        return Handle.Equals(other.Handle);
    }

    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;
        return Equals(obj as Gst.ControlBindingClass);
    }

    public override int GetHashCode()
    {
        return Handle.GetHashCode();
    }
}
