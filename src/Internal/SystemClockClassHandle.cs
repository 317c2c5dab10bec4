using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

public abstract class SystemClockClassHandle : SafeHandle
{
    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public sealed override bool IsInvalid => handle == IntPtr.Zero;

    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    protected SystemClockClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
    {
    }
    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public ClockClassData GetParentClass()
    {
        if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
        var data = Marshal.PtrToStructure<SystemClockClassData>(handle);
        return data.ParentClass;
    }
    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public bool Equals(SystemClockClassHandle? other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;
        
        return handle.Equals(other.handle);
    }

    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;
        return obj is SystemClockClassHandle other && Equals(other);
    }

    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public override int GetHashCode()
    {
        return handle.GetHashCode();
    }
}
