using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
    /// <summary>
    /// SafeHandle for <see cref="Gst.Internal.ParamSpecArrayData" />[] array.
    /// </summary>
    public abstract class ParamSpecArrayArrayHandle : SafeHandle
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
        protected ParamSpecArrayArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
    }
}
