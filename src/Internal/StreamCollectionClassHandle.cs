/*
 * Wraps pointers to the stream-collection class structure, giving read access to its embedded
 * parent class and its stream-notify callback slot, plus equality based on the native pointer.
 * Both readers reject closed or zero handles and then copy the whole structure through
 * StreamCollectionClassData before picking out one field.
 */
namespace Gst.Internal;

public abstract partial class StreamCollectionClassHandle(bool ownsHandle) : global::System.Runtime.InteropServices.SafeHandle(global::System.IntPtr.Zero, ownsHandle)
{
    public sealed override global::System.Boolean IsInvalid
    {
        get
        {
            return handle == global::System.IntPtr.Zero;
        }
    }

    public ObjectClassData GetParentClass()
    {
        if (IsClosed || IsInvalid)
            throw new global::System.InvalidOperationException("Handle is closed or invalid");
        // The parent class is returned as a value copy, so changes to the result stay in managed
        // memory.
        return global::System.Runtime.InteropServices.Marshal.PtrToStructure<StreamCollectionClassData>(handle).ParentClass;
    }

    public StreamCollectionClassData.StreamNotifyCallback GetStreamNotify()
    {
        if (IsClosed || IsInvalid)
            throw new global::System.InvalidOperationException("Handle is closed or invalid");
        // The callback field is marshalled into a delegate as part of the structure copy. A zero
        // function pointer in the slot comes back as a null delegate.
        return global::System.Runtime.InteropServices.Marshal.PtrToStructure<StreamCollectionClassData>(handle).StreamNotify;
    }

    /// <summary>
    /// Indicates whether this instance and a specified object are equal.
    /// </summary>
    /// <returns><c>true</c> if <c>other</c> and this instance are the same type and represent the same value; otherwise, <c>false</c>.</returns>
    /// <param name="other">Another object to compare to. </param>
    public global::System.Boolean Equals(StreamCollectionClassHandle other)
    {
        if (other is null)
            return false;

        if (ReferenceEquals(this, other))
            return true;
        // Two handles are equal when they wrap the same native address, whether or not either one
        // owns it.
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
        // The type pattern limits equality to StreamCollectionClassHandle and its subclasses.
        return obj is StreamCollectionClassHandle o && Equals(o);
    }

    public override global::System.Int32 GetHashCode()
    {
        return handle.GetHashCode();
    }
}

public abstract partial class StreamCollectionClassArrayHandle(bool ownsHandle) : global::System.Runtime.InteropServices.SafeHandle(global::System.IntPtr.Zero, ownsHandle)
{
    public sealed override global::System.Boolean IsInvalid
    {
        get
        {
            // Only a zero pointer is invalid, so an unset array handle is never released.
            return handle == global::System.IntPtr.Zero;
        }
    }
}
