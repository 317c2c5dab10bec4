namespace Gst.Internal
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Non-owning native ABI array handle for Gst.Segment
    /// </summary>
    public abstract class SegmentArrayHandle : SafeHandle
    {
        /// <summary>
        /// Only a zero pointer is invalid; element count is not tracked by this handle.
        /// </summary>
        public sealed override bool IsInvalid
        {
            get { return handle == IntPtr.Zero; }
        }

        /// <summary>
        /// Starts at zero; ownsHandle decides whether the array is released on dispose.
        /// </summary>
        protected SegmentArrayHandle(bool ownsHandle)
            : base(IntPtr.Zero, ownsHandle)
        {
        }
    }
}
