/*
 * Wraps a native clock identifier pointer in a value type with implicit conversions to and from
 * nint.
 */
using System;
using System.Runtime.InteropServices;
using GLib.Internal;
namespace Gst;

/// <summary> 
/// The type of a clock ID.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public readonly struct ClockID
{
    /// <summary>
    /// The sole field sits at offset zero, which keeps the struct pointer-sized.
    /// </summary>
    [FieldOffset(0)]
    private readonly nint _value;

    public ClockID(nint value)
    {
        _value = value;
    }

    public static implicit operator nint(Gst.ClockID o)
    {
        return o._value;
    }

    public static implicit operator Gst.ClockID(nint o)
    {
        return new Gst.ClockID(o);
    }
}
