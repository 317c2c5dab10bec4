using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
    /// <summary>
    /// SafeHandle for <see cref="Gst.Internal.ParentBufferMetaData" />.
    /// </summary>
    public abstract class ParentBufferMetaHandle : SafeHandle
    {
        /// <summary>
        /// Determine if handle is invalid.
        /// </summary>
        public override sealed bool IsInvalid { get { return handle == IntPtr.Zero; } }

        /// <summary>
        /// Create handle object with ownership semantics.
        /// </summary>
        /// <param name="ownsHandle">
        /// If <c>true</c> this will release memory behind <see cref="SafeHandle.handle" /> object
        /// on object internal handle release (garbage collector call).
        /// </param>
        protected ParentBufferMetaHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }



        /// <summary>
        /// This function returns value of <c>GstParentBufferMeta.parent</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public MetaData GetParent()
        {
            // Checked first so a zero or released pointer is never passed to the marshaller.
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            // The embedded meta header is returned by value, so changes to the result do not reach
            // native memory until SetParent is called.
            var native = Marshal.PtrToStructure<ParentBufferMetaData>(handle);
            return native.Parent;
        }



        /// <summary>
        /// This function sets value of <c>GstParentBufferMeta.parent</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public void SetParent(MetaData value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            // Read-modify-write keeps the buffer pointer unchanged when only the meta header is
            // replaced.
            var native = Marshal.PtrToStructure<ParentBufferMetaData>(handle);
            native.Parent = value;
            // fDeleteOld false: the old header contents are overwritten without any of their
            // fields being freed.
            Marshal.StructureToPtr(native, handle, false);
        }



        /// <summary>
        /// This function returns value of <c>GstParentBufferMeta.buffer</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public nint GetBuffer()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            var native = Marshal.PtrToStructure<ParentBufferMetaData>(handle);
            // Returned as a raw pointer with no reference taken, so it is valid only while native
            // code keeps the buffer alive.
            return native.Buffer;
        }



        /// <summary>
        /// This function sets value of <c>GstParentBufferMeta.buffer</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public void SetBuffer(nint value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            var native = Marshal.PtrToStructure<ParentBufferMetaData>(handle);
            // Storing a new pointer does not release the old buffer or add a reference to the new
            // one; callers manage that.
            native.Buffer = value;
            Marshal.StructureToPtr(native, handle, false);
        }



        /// <summary>
        /// Determines if object instance is equal to <c>this</c> instance of <see cref="Gst.Internal.ParentBufferMetaHandle" /> class.
        /// </summary>
        /// <param name="other">
        /// Object to compare with.
        /// </param>
        /// <returns>
        /// <c>true</c> if objects are equal, otherwise <c>false</c>.
        /// </returns>
        public bool Equals(ParentBufferMetaHandle other)
        {
            if (other == null)
                return false;

            if (this == other)
                return true;

            // Equality is by native address, so distinct wrappers of one meta compare equal.
            if (handle.Equals(other.handle) == true)
                return true;

            return false;
        }



        /// <summary>
        /// Determines if object instance is equal to <c>this</c> instance of <see cref="Gst.Internal.ParentBufferMetaHandle" /> class.
        /// </summary>
        /// <param name="obj">
        /// Object to compare with.
        /// </param>
        /// <returns>
        /// <c>true</c> if object is type of <see cref="Gst.Internal.ParentBufferMetaHandle" /> and objects are equal, otherwise <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            // Routes through the typed overload; null or another type gives false.
            return (obj is ParentBufferMetaHandle && Equals((obj as ParentBufferMetaHandle)));
        }



        /// <summary>
        /// Gets hash code for <c>this</c> instance of <see cref="Gst.Internal.ParentBufferMetaHandle" /> class.
        /// </summary>
        /// <returns>
        /// Calculated hash code for object instance.
        /// </returns>
        public override int GetHashCode()
        {
            // Uses the address alone, matching Equals.
            return handle.GetHashCode();
        }
    }
}
