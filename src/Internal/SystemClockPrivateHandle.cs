using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

public abstract class SystemClockPrivateHandle : SafeHandle
{
    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public sealed override bool IsInvalid => handle == IntPtr.Zero;

    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    protected SystemClockPrivateHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
    {
    }
    /// <summary> Not supported for this handle type. </summary>
    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public SystemClockPrivateOwnedHandle OwnedCopy()
    {
        throw new NotSupportedException("Can't create a copy of this handle");
    }
    /// <summary> Not supported for this handle type. </summary>
    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")] 
    public SystemClockPrivateUnownedHandle UnownedCopy()
    {
        throw new NotSupportedException("Can't create a copy of this handle");
    }
    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public bool Equals(SystemClockPrivateHandle? other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;
        
        return handle.Equals(other.handle);
    }

    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;
        return obj is SystemClockPrivateHandle other && Equals(other);
    }

    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public override int GetHashCode()
    {
        return handle.GetHashCode();
    }
}
