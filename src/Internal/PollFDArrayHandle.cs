/*
 * Abstract SafeHandle base over a native array pointer, where a zero pointer counts as invalid.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
    public abstract class PollFDArrayHandle : SafeHandle
    {
        public sealed override bool IsInvalid => this.handle == IntPtr.Zero;

        protected PollFDArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
    }
}
