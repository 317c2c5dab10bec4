using System;
using System.Runtime.CompilerServices;

namespace Gst;

/// <remarks>
/// Extra data.
/// </remarks>
public sealed class CustomMeta
{
    public Gst.Internal.CustomMetaOwnedHandle Handle { get; }

    public CustomMeta(Gst.Internal.CustomMetaOwnedHandle handle) => Handle = handle;
    public CustomMeta() : this(Gst.Internal.CustomMetaOwnedHandle.Create()) { }

    /// <summary>returns the structure of a custom meta.</summary>
    /// <returns>the structure of meta.</returns>
    [Version("1.20")]
    public Structure GetStructure()
    {
        var meta = Handle;

        // The meta's own structure (not a copy), so that what is written into it stays on the
        // meta; the buffer must outlive it.
        var structureRet = new Gst.Internal.StructureParentOwnedHandle(Gst.Internal.CustomMeta.GetStructure(meta).DangerousGetHandle());

        return new Structure(structureRet);
    }

    /// <summary>check if @meta has name @name.</summary>
    /// <param name="name">name to check</param>
    /// <returns>TRUE if the structure of @meta has name @name, FALSE otherwise</returns>
    [Version("1.20")]
    public bool HasName(string name)
    {
        var meta = Handle;

        // The name is marshalled to a UTF-8 buffer that is released when the using block ends,
        // after the native call has returned.
        using (var nameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name))
        {
            var __result = Gst.Internal.CustomMeta.HasName(meta, nameOwnedHandle);

            return __result;
        }
    }

    public bool Equals(CustomMeta? other)
    {
        if (other is null)
            return false;

        if (ReferenceEquals (this, other))
            return true;

        // Equality is by handle rather than by structure content.
        return Handle.Equals(other.Handle);
    }

    public override bool Equals(object obj) => ReferenceEquals(this, obj) || (obj is CustomMeta other && Equals(other));
    public override int GetHashCode() => Handle.GetHashCode();
}
