/*
 * Abstract SafeHandle base over a native pointer; zero counts as invalid, and subclasses must
 * implement release.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
    public abstract class PollHandle : SafeHandle
    {
        public sealed override bool IsInvalid => this.handle == IntPtr.Zero;
        protected PollHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
    }
}
