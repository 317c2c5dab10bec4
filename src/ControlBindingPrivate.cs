/*
 * Holds an owned handle to native private control-binding data, and takes equality and hashing
 * from that handle with no other behavior.
 */
using System;
using GLib.Internal;
namespace Gst;

/// <summary> 
/// The #GstControlBinding typ instance. The structure is private.
/// </summary>
public sealed class ControlBindingPrivate
{
    public Gst.Internal.ControlBindingPrivateOwnedHandle Handle { get; }

    public ControlBindingPrivate(Gst.Internal.ControlBindingPrivateOwnedHandle handle)
    {
        Handle = handle;
    }

    public bool Equals(ControlBindingPrivate? other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;
        return Handle.Equals(other.Handle);
    }

    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;
        return Equals(obj as Gst.ControlBindingPrivate);
    }

    public override int GetHashCode()
    {
        // Hashing by Handle gives wrappers that are equal under Equals the same hash code.
        return Handle.GetHashCode();
    }
}
