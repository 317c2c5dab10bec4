/*
 * Holds an owned handle to native private clock data, and takes equality and hashing from that
 * handle, so two wrappers over equal handles compare equal.
 */
using System;
using GLib.Internal;
namespace Gst;

/// <summary> 
/// The #GstClock typ instance. The structure is private.
/// </summary>
public sealed class ClockPrivate
{
    public Gst.Internal.ClockPrivateOwnedHandle Handle { get; }

    public ClockPrivate(Gst.Internal.ClockPrivateOwnedHandle handle)
    {
        Handle = handle;
    }

    public bool Equals(ClockPrivate? other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;
        return Handle.Equals(other.Handle);
    }

    public override bool Equals(object? obj)
    {
        // Any object that is not a ClockPrivate becomes null through the as cast, and the typed
        // overload then returns false.
        if (ReferenceEquals(this, obj)) return true;
        return Equals(obj as Gst.ClockPrivate);
    }

    public override int GetHashCode()
    {
        return Handle.GetHashCode();
    }
}
