using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

public abstract class StructureArrayHandle : SafeHandle
{
    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public sealed override bool IsInvalid => handle == IntPtr.Zero;

    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    protected StructureArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
    {
    }
}
