/*
 * Wraps pointers to the stream class structure and offers a read-only copy of its embedded parent
 * class plus equality based on the native pointer. The reader refuses closed or zero handles, then
 * copies the structure out through StreamClassData, whose layout must match the native one.
 */
namespace Gst.Internal;

public abstract partial class StreamClassArrayHandle(bool ownsHandle) : global::System.Runtime.InteropServices.SafeHandle(global::System.IntPtr.Zero, ownsHandle)
{
    public sealed override global::System.Boolean IsInvalid
    {
        get
        {
            // Zero is the only invalid value, so an array handle still holding its IntPtr.Zero
            // starting value reports invalid and is never released.
            return handle == global::System.IntPtr.Zero;
        }
    }
}

/// <summary>
/// Internal representation of the GstStreamClass type.
/// </summary>
public abstract partial class StreamClassHandle(bool ownsHandle) : global::System.Runtime.InteropServices.SafeHandle(global::System.IntPtr.Zero, ownsHandle)
{
    public sealed override global::System.Boolean IsInvalid
    {
        get
        {
            return handle == global::System.IntPtr.Zero;
        }
    }

    /// <summary>
    /// Gets the value of the <c>parent_class</c> field.
    /// </summary>
    /// <returns>
    /// the parent class structure
    /// </returns>
    /// <exception cref="global::System.InvalidOperationException">
    /// <para>
    /// This instance is invalid because it has been closed or disposed.
    /// </para>
    /// </exception>
    /// <gir>
    /// <property name="parent_class" writable="1" transfer-ownership="none">
    /// <type name="ObjectClass" c:type="GstObjectClass"/>
    /// </property>
    /// </gir>
    public ObjectClassData GetParentClass()
    {
        // The call throws on a disposed handle or a zero pointer, before anything is read from
        // native memory.
        if (IsClosed || IsInvalid)
            throw new global::System.InvalidOperationException("Handle is closed or invalid");
        // This returns a copy of the embedded parent class structure, not a pointer into it. With
        // no setter, this wrapper cannot change the field.
        return global::System.Runtime.InteropServices.Marshal.PtrToStructure<StreamClassData>(handle).ParentClass;
    }

    /// <summary>
    /// Indicates whether this instance and a specified object are equal.
    /// </summary>
    /// <returns><c>true</c> if <c>other</c> and this instance are the same type and represent the same value; otherwise, <c>false</c>.</returns>
    /// <param name="other">Another object to compare to. </param>
    public global::System.Boolean Equals(StreamClassHandle other)
    {
        if (other is null)
            return false;

        if (ReferenceEquals(this, other))
            return true;
        // Equality depends only on the native address, so two wrappers around one class structure
        // are equal.
        return handle.Equals(other.handle);
    }

    /// <summary>
    /// Indicates whether this instance and a specified object are equal.
    /// </summary>
    /// <returns><c>true</c> if <c>obj</c> and this instance are the same type and represent the same value; otherwise, <c>false</c>.</returns>
    /// <param name="obj">Another object to compare to.</param>
    public override global::System.Boolean Equals(global::System.Object? obj)
    {
        if (ReferenceEquals(this, obj))
            return true;
        return obj is StreamClassHandle o && Equals(o);
    }

    public override global::System.Int32 GetHashCode()
    {
        // The pointer's hash keeps this consistent with Equals.
        return handle.GetHashCode();
    }
}
