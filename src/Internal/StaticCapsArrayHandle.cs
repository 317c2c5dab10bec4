namespace Gst.Internal
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Non-owning native ABI array handle for Gst.StaticCaps
    /// </summary>
    public abstract class StaticCapsArrayHandle : SafeHandle
    {
        /// <summary>
        /// Only a zero pointer is invalid; no element count is stored here.
        /// </summary>
        public sealed override bool IsInvalid
        {
            get { return handle == IntPtr.Zero; }
        }

        protected StaticCapsArrayHandle(bool ownsHandle)
            : base(IntPtr.Zero, ownsHandle)
        {
        }
    }
}
