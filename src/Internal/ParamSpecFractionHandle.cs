using System;
using System.Runtime.InteropServices;
using static GObject.Internal.ParamSpecData;

namespace Gst.Internal
{
    /// <summary>
    /// SafeHandle for <see cref="Gst.Internal.ParamSpecFractionData" />.
    /// </summary>
    public abstract class ParamSpecFractionHandle : SafeHandle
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
        protected ParamSpecFractionHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }



        /// <summary>
        /// This function returns value of <c>GstParamSpecFraction.parent_instance</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public GObject.Internal.ParamSpecData GetParentInstance()
        {
            // Guarding before marshalling means each accessor throws rather than reading a zero or
            // released pointer.
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            // PtrToStructure copies the entire fraction spec; the parent instance returned is a
            // detached copy.
            var native = Marshal.PtrToStructure<ParamSpecFractionData>(handle);
            return native.ParentInstance;
        }



        /// <summary>
        /// This function sets value of <c>GstParamSpecFraction.parent_instance</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public void SetParentInstance(GObject.Internal.ParamSpecData value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            // The whole structure is read back first so the six fraction fields survive a parent
            // instance update.
            var native = Marshal.PtrToStructure<ParamSpecFractionData>(handle);
            native.ParentInstance = value;
            // fDeleteOld false means the old parent contents are overwritten without any of their
            // fields being freed.
            Marshal.StructureToPtr(native, handle, false);
        }



        /// <summary>
        /// This function returns value of <c>GstParamSpecFraction.min_num</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public int GetMinNum()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            // Each getter takes a fresh copy, so a numerator and denominator read by two calls may
            // come from different moments if native code writes in between.
            var native = Marshal.PtrToStructure<ParamSpecFractionData>(handle);
            return native.MinNum;
        }



        /// <summary>
        /// This function sets value of <c>GstParamSpecFraction.min_num</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public void SetMinNum(int value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            // Setters rewrite the whole structure, so two concurrent setters on one handle can
            // each drop the other's change.
            var native = Marshal.PtrToStructure<ParamSpecFractionData>(handle);
            native.MinNum = value;
            // Only the numerator changes; the denominator is a separate field and is not checked
            // or reduced, so min 1/2 set to numerator 3 gives 3/2.
            Marshal.StructureToPtr(native, handle, false);
        }



        /// <summary>
        /// This function returns value of <c>GstParamSpecFraction.min_den</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public int GetMinDen()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            var native = Marshal.PtrToStructure<ParamSpecFractionData>(handle);
            return native.MinDen;
        }



        /// <summary>
        /// This function sets value of <c>GstParamSpecFraction.min_den</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public void SetMinDen(int value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            var native = Marshal.PtrToStructure<ParamSpecFractionData>(handle);
            // No check against zero or against the numerator is made here, so the stored minimum
            // can become any int pair.
            native.MinDen = value;
            Marshal.StructureToPtr(native, handle, false);
        }



        /// <summary>
        /// This function returns value of <c>GstParamSpecFraction.max_num</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public int GetMaxNum()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            var native = Marshal.PtrToStructure<ParamSpecFractionData>(handle);
            return native.MaxNum;
        }



        /// <summary>
        /// This function sets value of <c>GstParamSpecFraction.max_num</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public void SetMaxNum(int value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            var native = Marshal.PtrToStructure<ParamSpecFractionData>(handle);
            // Min, max and default are stored independently; setting max below min or def outside
            // the range is not rejected here.
            native.MaxNum = value;
            Marshal.StructureToPtr(native, handle, false);
        }



        /// <summary>
        /// This function returns value of <c>GstParamSpecFraction.max_den</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public int GetMaxDen()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            var native = Marshal.PtrToStructure<ParamSpecFractionData>(handle);
            return native.MaxDen;
        }



        /// <summary>
        /// This function sets value of <c>GstParamSpecFraction.max_den</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public void SetMaxDen(int value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            var native = Marshal.PtrToStructure<ParamSpecFractionData>(handle);
            // Written as-is; no ordering between the max and min fractions is enforced when the
            // denominator changes.
            native.MaxDen = value;
            Marshal.StructureToPtr(native, handle, false);
        }



        /// <summary>
        /// This function returns value of <c>GstParamSpecFraction.def_num</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public int GetDefNum()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            var native = Marshal.PtrToStructure<ParamSpecFractionData>(handle);
            return native.DefNum;
        }



        /// <summary>
        /// This function sets value of <c>GstParamSpecFraction.def_num</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public void SetDefNum(int value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            var native = Marshal.PtrToStructure<ParamSpecFractionData>(handle);
            // The default numerator is stored without checking that the default stays between min
            // and max.
            native.DefNum = value;
            Marshal.StructureToPtr(native, handle, false);
        }



        /// <summary>
        /// This function returns value of <c>GstParamSpecFraction.def_den</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public int GetDefDen()
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            var native = Marshal.PtrToStructure<ParamSpecFractionData>(handle);
            return native.DefDen;
        }



        /// <summary>
        /// This function sets value of <c>GstParamSpecFraction.def_den</c> field for this native structure mapping.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown if handle is closed or invalid.
        /// </exception>
        public void SetDefDen(int value)
        {
            if (IsClosed || IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");

            var native = Marshal.PtrToStructure<ParamSpecFractionData>(handle);
            // Written as a plain int; a zero or negative denominator is stored unchanged.
            native.DefDen = value;
            Marshal.StructureToPtr(native, handle, false);
        }



        /// <summary>
        /// Determines if object instance is equal to <c>this</c> instance of <see cref="Gst.Internal.ParamSpecFractionHandle" /> class.
        /// </summary>
        /// <param name="other">
        /// Object to compare with.
        /// </param>
        /// <returns>
        /// <c>true</c> if objects are equal, otherwise <c>false</c>.
        /// </returns>
        public bool Equals(ParamSpecFractionHandle other)
        {
            if (other == null)
                return false;

            // Reference equality, as no == operator is defined on this type.
            if (this == other)
                return true;

            // Address comparison only: two handles over one spec are equal even if one owns it and
            // the other does not.
            if (handle.Equals(other.handle) == true)
                return true;

            return false;
        }



        /// <summary>
        /// Determines if object instance is equal to <c>this</c> instance of <see cref="Gst.Internal.ParamSpecFractionHandle" /> class.
        /// </summary>
        /// <param name="obj">
        /// Object to compare with.
        /// </param>
        /// <returns>
        /// <c>true</c> if object is type of <see cref="Gst.Internal.ParamSpecFractionHandle" /> and objects are equal, otherwise <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            // Delegates to the typed overload; null or a foreign type yields false.
            return (obj is ParamSpecFractionHandle && Equals((obj as ParamSpecFractionHandle)));
        }



        /// <summary>
        /// Gets hash code for <c>this</c> instance of <see cref="Gst.Internal.ParamSpecFractionHandle" /> class.
        /// </summary>
        /// <returns>
        /// Calculated hash code for object instance.
        /// </returns>
        public override int GetHashCode()
        {
            // Consistent with Equals because both use only the raw address.
            return handle.GetHashCode();
        }
    }
}
