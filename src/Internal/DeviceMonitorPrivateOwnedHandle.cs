using System;
using GLib.Internal;
using static Gst.Internal.DeviceMonitorPrivate;
#nullable disable
// ReSharper disable InconsistentNaming

namespace Gst.Internal
{
    /// <summary>
    /// Internal representation of the <see cref="Gst.DeviceMonitorPrivate"/> boxed type.
    /// </summary>
    public class DeviceMonitorPrivateUnownedHandle : DeviceMonitorPrivateHandle
    {
        private static DeviceMonitorPrivateUnownedHandle nullHandle;

        /// <summary>
        /// Created lazily and shared. Being unowned, it is never released.
        /// </summary>
        public static DeviceMonitorPrivateUnownedHandle NullHandle => nullHandle ?? (nullHandle = new DeviceMonitorPrivateUnownedHandle());

        internal DeviceMonitorPrivateUnownedHandle() : base(false)
        {
        }

        /// <summary>
        /// Construct a <see cref="DeviceMonitorPrivateUnownedHandle" />
        /// from a raw pointer. This is a dangerous operation as the resulting object does
        /// not own the memory it is pointing to.
        /// </summary>
        /// <param name="ptr">
        /// A <see cref="IntPtr" /> to the location which the <see cref="DeviceMonitorPrivateUnownedHandle" />
        /// will represent and manage.
        /// </param>
        public DeviceMonitorPrivateUnownedHandle(IntPtr ptr) : base(false)
        {
            // The pointer is kept as given, without a copy or a null check.
            SetHandle(ptr);
        }

        protected override bool ReleaseHandle()
        {
            // The private data is owned by native code, so freeing it from here is treated as an
            // error.
            throw new Exception("UnownedHandle must not be freed");
        }
    }

    /// <summary>
    /// Internal representation of the <see cref="Gst.DeviceMonitorPrivate"/> boxed type.
    /// </summary>
    public class DeviceMonitorPrivateOwnedHandle : DeviceMonitorPrivateHandle
    {
        internal DeviceMonitorPrivateOwnedHandle() : base(true)
        {
        }

        /// <summary>
        /// Construct a <see cref="DeviceMonitorPrivateOwnedHandle" />
        /// from a raw pointer. This is a safe operation as the resulting object owns the
        /// memory it is pointing to.
        /// </summary>
        /// <param name="ptr">
        /// A <see cref="IntPtr" /> to the location which the <see cref="DeviceMonitorPrivateOwnedHandle" />
        /// will represent and manage.
        /// </param>
        public DeviceMonitorPrivateOwnedHandle(IntPtr ptr) : base(true)
        {
            SetHandle(ptr);
        }

        public static DeviceMonitorPrivateOwnedHandle FromUnowned(IntPtr ptr)
        {
            // There is no size or copy function available for this type, so duplicating it is
            // refused outright.
            throw new NotSupportedException("Can't create a copy of this handle");
        }

        protected override bool ReleaseHandle()
        {
            // With no known way to free this memory, the handle refuses to release it. Disposing
            // of a non-null owned handle therefore throws.
            throw new NotSupportedException("Can't free this handle");
        }
    }
}
