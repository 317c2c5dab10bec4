using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
    /// <summary>
    /// SafeHandle for <see cref="Gst.Internal.PadTemplateClassData" />.
    /// </summary>
    public abstract class PadTemplateClassHandle : SafeHandle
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
        protected PadTemplateClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }



        /// <summary>
        /// This function returns value of <c>GstPadTemplateClass.parent_class</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public ObjectClassData GetParentClass()
        {
            // The check runs before any marshalling so a zero or released pointer is never
            // dereferenced; SafeHandle does not guard raw handle reads by itself.
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            // PtrToStructure copies the whole native structure into a managed value, so the
            // returned field is a snapshot and later native changes are not seen through it.
            var native = Marshal.PtrToStructure<PadTemplateClassData>(handle);
            return native.ParentClass;
        }



        /// <summary>
        /// This function returns value of <c>GstPadTemplateClass.pad_created</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public PadTemplateClassData.PadCreatedCallback GetPadCreated()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            // The whole structure is copied just to read one field; the delegate comes from the
            // copied function pointer and is produced anew on each call.
            var native = Marshal.PtrToStructure<PadTemplateClassData>(handle);
            return native.PadCreated;
        }



        /// <summary>
        /// Determines if object instance is equal to <c>this</c> instance of <see cref="Gst.Internal.PadTemplateClassHandle" /> class.
        /// </summary>
        /// <param name="other">
        /// Object to compare with.
        /// </param>
        /// <returns>
        /// <c>true</c> if objects are equal, otherwise <c>false</c>.
        /// </returns>
        public bool Equals(PadTemplateClassHandle other)
        {
            if (other == null)
                return false;

            // Here == is reference equality, since the class defines no operator overload, so the
            // same instance short-circuits before the pointers are compared.
            if (this == other)
                return true;

            // Two distinct wrappers over the same address compare equal, whatever their ownsHandle
            // setting or closed state.
            if (handle.Equals(other.handle) == true)
                return true;

            return false;
        }



        /// <summary>
        /// Determines if object instance is equal to <c>this</c> instance of <see cref="Gst.Internal.PadTemplateClassHandle" /> class.
        /// </summary>
        /// <param name="obj">
        /// Object to compare with.
        /// </param>
        /// <returns>
        /// <c>true</c> if object is type of <see cref="Gst.Internal.PadTemplateClassHandle" /> and objects are equal, otherwise <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            // Goes through the typed overload so both paths share one rule; a null or differently
            // typed obj yields false.
            return (obj is PadTemplateClassHandle && Equals((obj as PadTemplateClassHandle)));
        }



        /// <summary>
        /// Gets hash code for <c>this</c> instance of <see cref="Gst.Internal.PadTemplateClassHandle" /> class.
        /// </summary>
        /// <returns>
        /// Calculated hash code for object instance.
        /// </returns>
        public override int GetHashCode()
        {
            // Hashes the raw address only, matching Equals, so equal handles always hash alike; a
            // handle released later keeps its stored address and hash.
            return handle.GetHashCode();
        }
    }
}
