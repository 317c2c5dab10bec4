/*
 * Wraps a native pipeline context in a disposable managed record. A context is created from a type
 * string and a persistence flag, or obtained by copying or re-referencing an existing one. Every
 * query passes the owned Handle to the native call and converts the result to a managed value.
 * Equality and hashing follow the handle, and Dispose releases it, so the instance must not be
 * queried afterwards.
 */
using System;
using GLib.Internal;
using GObject;
using GObject.Internal;
namespace Gst;

/// <summary> 
/// Structure representing a context.
/// </summary>
public sealed class Context : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<Gst.Context?>, IDisposable
{
    public Gst.Internal.ContextOwnedHandle Handle { get; }

    public Context(Gst.Internal.ContextOwnedHandle handle)
    {
        Handle = handle;
        // Runs for every wrapper, including those returned by New, Copy and Ref.
        Handle.SetMemoryPressure();
    }

    /// <summary>
    /// When ownsHandle is true the pointer is taken over directly; otherwise FromUnowned builds the
    /// handle, so the wrapper does not take over a reference the caller still holds.
    /// </summary>
    static object GObject.InstanceFactory.Create(nint handle, bool ownsHandle)
    => new Context(ownsHandle ? new Gst.Internal.ContextOwnedHandle(handle) : Gst.Internal.ContextOwnedHandle.FromUnowned(handle));

    /// <summary>
    /// Creates a new #GstContext with the specified @context_type and
    /// empty contents.
    /// </summary>
    /// <param name="contextType">a context type</param>
    /// <param name="persistent">whether the conext is persistent</param>
    [Version("1.2")]
    public static Gst.Context New(string contextType, bool persistent)
    {
        // The UTF-8 form of contextType lives until the method returns, which is after the native
        // call has used it.
        using var contextTypeOwnedHandle = NonNullableUtf8StringOwnedHandle.Create(contextType);
        var result = Gst.Internal.Context.New(contextTypeOwnedHandle, persistent);
        return new Gst.Context(result);
    }

    /// <summary>
    /// Gets the GType
    /// </summary>
    /// <returns>The GType</returns>
    public static new GObject.Type GetGType() => (GObject.Type)Gst.Internal.Context.GetGType();

    /// <summary>
    /// Copy a context inside a #GValue
    /// </summary>
    /// <returns>A copy of @context which must
    /// be passed to gst_value_set_context().</returns>
    [Version("1.2")]
    public Gst.Context Copy()
    {
        // Returns a separate wrapper with its own handle, and the original keeps its handle.
        var result = Gst.Internal.Context.Copy(Handle);
        return new Gst.Context(result);
    }

    /// <summary>
    /// Accesses the context type of @context.
    /// </summary>
    /// <returns>the context type. Does not return NULL since 1.20.</returns>
    [Version("1.2")]
    public string GetContextType()
    {
        var result = Gst.Internal.Context.GetContextType(Handle);
        // Converts the native UTF-8 result into a managed string.
        return result.ConvertToString();
    }

    /// <summary>
    /// Accesses the structure of the context.
    /// 
    /// Can return NULL for a context without
    /// a structure.
    /// </summary>
    /// <returns>the structure of @context.</returns>
    [Version("1.2")]
    public Gst.Structure GetStructure()
    {
        var structureUnownedHandle = Gst.Internal.Context.GetStructure(Handle);
        return new Gst.Structure(structureUnownedHandle.OwnedCopy());
    }

    /// <summary>
    /// Checks if @context has @context_type.
    /// </summary>
    /// <param name="contextType">a context type</param>
    /// <returns>TRUE if @context has @context_type.</returns>
    [Version("1.2")]
    public bool HasContextType(string contextType)
    {
        using var contextTypeOwnedHandle = NonNullableUtf8StringOwnedHandle.Create(contextType);
        // The match is made natively against the UTF-8 form, which is freed when the method ends.
        var result = Gst.Internal.Context.HasContextType(Handle, contextTypeOwnedHandle);
        return result;
    }

    /// <summary>
    /// Tests if @context is persistent.
    /// </summary>
    /// <returns>TRUE if @context is persistent.</returns>
    [Version("1.2")]
    public bool IsPersistent()
    {
        var result = Gst.Internal.Context.IsPersistent(Handle);
        return result;
    }

    /// <summary>
    /// Increases the refcount of the given context by one.
    /// </summary>
    /// <returns>@context</returns>
    [Version("1.2")]
    public Gst.Context Ref()
    {
        var result = Gst.Internal.Context.Ref(Handle);
        // Wraps the returned handle in a second Context, and both wrappers refer to the same
        // native context.
        return new Gst.Context(result);
    }

    /// <summary>
    /// Decreases the refcount of the context. If the refcount reaches 0,
    /// the context will be freed.
    /// </summary>
    [Version("1.2")]
    public void Unref()
    {
        // Lowers only the native count and leaves the managed Handle unchanged.
        Gst.Internal.Context.Unref(Handle);
    }

    /// <summary>
    /// Gives access to the structure of the context.
    /// 
    /// Can return NULL for a context without
    /// a structure.
    /// </summary>
    /// <returns>the structure of @context.</returns>
    [Version("1.2")]
    public Gst.Structure WritableStructure()
    {
        var structureUnownedHandle = Gst.Internal.Context.WritableStructure(Handle);
        // The context's own structure (not a copy), so that what is written into it stays there.
        return new Gst.Structure(new Gst.Internal.StructureParentOwnedHandle(structureUnownedHandle.DangerousGetHandle()));
    }

    /// <summary>
    /// Exposes the raw pointer for the BoxedRecord interface, and DangerousGetHandle does not
    /// transfer ownership of it.
    /// </summary>
    nint GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

    /// <summary>
    /// Null gives false and the same instance gives true; in every other case the result depends on
    /// Handle.Equals.
    /// </summary>
    public bool Equals(Context? other)
    {
        if (other is null) return false;
        if (ReferenceEquals(this, other)) return true;
        return Handle.Equals(other.Handle);
    }

    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj)) return true;
        return Equals(obj as Gst.Context);
    }

    /// <summary>
    /// The hash follows Handle, so it stays consistent with Equals.
    /// </summary>
    public override int GetHashCode()
    {
        return Handle.GetHashCode();
    }
    /// <summary>
    /// Releases the owned handle, and every method above needs an undisposed Handle.
    /// </summary>
    public void Dispose()
        => Handle.Dispose();
}
