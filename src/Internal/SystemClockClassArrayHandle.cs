using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

public abstract class SystemClockClassArrayHandle : SafeHandle
{
    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public sealed override bool IsInvalid => handle == IntPtr.Zero;

    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    protected SystemClockClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
    {
    }
}
