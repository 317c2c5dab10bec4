using System;

namespace Gst;

/// <remarks>
/// This is a workaround to declare an opaque struct. It is not intended to be
/// constructed manually. It is not usable without pointers.
/// </remarks>
public sealed class ControlSourceClass
{
    /// <summary>
    /// Equality and hashing use this handle, so two wrappers compare equal only when their handles
    /// are equal.
    /// </summary>
    public Gst.Internal.ControlSourceClassOwnedHandle Handle { get; }

    public ControlSourceClass(Gst.Internal.ControlSourceClassOwnedHandle handle) => Handle = handle;
    public ControlSourceClass() : this(Gst.Internal.ControlSourceClassOwnedHandle.Create()) { }

    public bool Equals(ControlSourceClass? other)
    {
        if (other is null)
            return false;

        if (ReferenceEquals (this, other))
            return true;

        return Handle.Equals(other.Handle);
    }

    /// <summary>
    /// An object of any other type, or null, is never equal.
    /// </summary>
    public override bool Equals(object obj) => ReferenceEquals(this, obj) || (obj is ControlSourceClass other && Equals(other));
    public override int GetHashCode() => Handle.GetHashCode();
}
