/*
 * Abstract SafeHandle base for an array of SharedTaskPool class pointers; it starts at zero,
 * treats zero as invalid, and leaves release to subclasses.
 */
namespace Gst.Internal
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Generic array handle for Class::SharedTaskPool *
    /// </summary>
    public abstract class SharedTaskPoolClassArrayHandle : SafeHandle
    {
        public sealed override bool IsInvalid
        {
            get { return handle == IntPtr.Zero; }
        }

        protected SharedTaskPoolClassArrayHandle(bool ownsHandle)
            : base(IntPtr.Zero, ownsHandle)
        {
        }
    }
}
