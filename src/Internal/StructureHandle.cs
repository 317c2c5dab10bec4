using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

public abstract class StructureHandle : SafeHandle, IEquatable<StructureHandle>
{
    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public sealed override bool IsInvalid => handle == IntPtr.Zero;

    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    protected StructureHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
    {
    }
    /// <summary>
    /// Makes a copy of this handle and marks it as owned.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public StructureOwnedHandle OwnedCopy()
    {
        return new StructureOwnedHandle(GObject.Internal.Functions.BoxedCopy(Structure.GetGType(), handle));
    }
    /// <summary>
    /// Makes a copy of this handle and marks it as not owned.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public StructureUnownedHandle UnownedCopy()
    {
        return new StructureUnownedHandle(GObject.Internal.Functions.BoxedCopy(Structure.GetGType(), handle));
    }
    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public nuint GetType()
    {
        if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
        var data = Marshal.PtrToStructure<StructureData>(handle);
        return data.Type;
    }

    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public void SetType(nuint value)
    {
        if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
        var data = Marshal.PtrToStructure<StructureData>(handle);
        
        data.Type = value;
        
        Marshal.StructureToPtr(data, handle, false);
    }
    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public bool Equals(StructureHandle? other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;
        
        return handle.Equals(other.handle);
    }

    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;
        return obj is StructureHandle other && Equals(other);
    }

    [System.CodeDom.Compiler.GeneratedCode("GirCore.Generator", "0.1.0")]
    public override int GetHashCode()
    {
        return handle.GetHashCode();
    }
}
