using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
    /// <summary>
    /// SafeHandle for <see cref="Gst.Internal.PadTemplateClassData" />[] array.
    /// </summary>
    public abstract class PadTemplateClassArrayHandle : SafeHandle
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
        protected PadTemplateClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
    }
}
