/*
 * Abstract SafeHandle base over a native array pointer, where zero is invalid and ownsHandle
 * decides whether release runs.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
    public abstract class PresetInterfaceArrayHandle : SafeHandle
    {
        public sealed override bool IsInvalid => this.handle == IntPtr.Zero;

        protected PresetInterfaceArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
    }
}
