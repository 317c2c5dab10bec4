using System;
using System.Runtime.InteropServices;
using static GObject.Internal.ParamSpecData;

namespace Gst.Internal
{
    /// <summary>
    /// SafeHandle for <see cref="Gst.Internal.ParamSpecArrayData" />.
    /// </summary>
    public abstract class ParamSpecArrayHandle : SafeHandle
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
        protected ParamSpecArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }



        /// <summary>
        /// This function returns value of <c>GstParamSpecArray.parent_instance</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public GObject.Internal.ParamSpecData GetParentInstance()
        {
            // Every accessor checks this first, since reading or writing through a zero or
            // released pointer would touch invalid native memory.
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            // The full native structure is copied out; the returned parent instance is a managed
            // copy, not a view of native memory.
            var native = Marshal.PtrToStructure<ParamSpecArrayData>(handle);
            return native.ParentInstance;
        }



        /// <summary>
        /// This function sets value of <c>GstParamSpecArray.parent_instance</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public void SetParentInstance(GObject.Internal.ParamSpecData value)
        {
            // Setters share the same guard as getters, so writes through a closed handle throw
            // instead of corrupting freed memory.
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            // Read-modify-write: the current structure is loaded first so that the fields not
            // being set are written back unchanged.
            var native = Marshal.PtrToStructure<ParamSpecArrayData>(handle);
            native.ParentInstance = value;
            // fDeleteOld is false, so no fields of the old contents are freed before the
            // overwrite; the caller keeps ownership of anything the replaced value pointed to.
            Marshal.StructureToPtr(native, handle, false);
        }



        /// <summary>
        /// This function returns value of <c>GstParamSpecArray.element_spec</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public nint GetElementSpec()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            var native = Marshal.PtrToStructure<ParamSpecArrayData>(handle);
            // The element spec is returned as a raw pointer; no reference is taken on it and a
            // zero value is passed through.
            return native.ElementSpec;
        }



        /// <summary>
        /// This function sets value of <c>GstParamSpecArray.element_spec</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public void SetElementSpec(nint value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            // Loading the whole structure keeps the embedded parent instance intact when only the
            // element pointer changes.
            var native = Marshal.PtrToStructure<ParamSpecArrayData>(handle);
            native.ElementSpec = value;
            // Only the pointer value is stored; the previous element spec is neither released nor
            // referenced by this write.
            Marshal.StructureToPtr(native, handle, false);
        }



        /// <summary>
        /// Determines if object instance is equal to <c>this</c> instance of <see cref="Gst.Internal.ParamSpecArrayHandle" /> class.
        /// </summary>
        /// <param name="other">
        /// Object to compare with.
        /// </param>
        /// <returns>
        /// <c>true</c> if objects are equal, otherwise <c>false</c>.
        /// </returns>
        public bool Equals(ParamSpecArrayHandle other)
        {
            if (other == null)
                return false;

            // Reference equality on the wrapper objects, since no == overload is declared on this
            // class.
            if (this == other)
                return true;

            // Wrappers over one native address are treated as the same value, matching GetHashCode
            // below.
            if (handle.Equals(other.handle) == true)
                return true;

            return false;
        }



        /// <summary>
        /// Determines if object instance is equal to <c>this</c> instance of <see cref="Gst.Internal.ParamSpecArrayHandle" /> class.
        /// </summary>
        /// <param name="obj">
        /// Object to compare with.
        /// </param>
        /// <returns>
        /// <c>true</c> if object is type of <see cref="Gst.Internal.ParamSpecArrayHandle" /> and objects are equal, otherwise <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            // A null obj or one of another handle type fails the type test and gives false.
            return (obj is ParamSpecArrayHandle && Equals((obj as ParamSpecArrayHandle)));
        }



        /// <summary>
        /// Gets hash code for <c>this</c> instance of <see cref="Gst.Internal.ParamSpecArrayHandle" /> class.
        /// </summary>
        /// <returns>
        /// Calculated hash code for object instance.
        /// </returns>
        public override int GetHashCode()
        {
            // The address alone drives the hash so it agrees with the pointer-based Equals.
            return handle.GetHashCode();
        }
    }
}
