using System;
using GLib.Internal;
using static Gst.Internal.DevicePrivate;
#nullable disable
// ReSharper disable InconsistentNaming

namespace Gst.Internal
{
    /// <summary>
    /// Internal representation of the <see cref="Gst.DevicePrivate"/> boxed type.
    /// </summary>
    public class DevicePrivateUnownedHandle : DevicePrivateHandle
    {
        private static DevicePrivateUnownedHandle nullHandle;

        /// <summary>
        /// Created lazily and shared. Being unowned, it is never released.
        /// </summary>
        public static DevicePrivateUnownedHandle NullHandle => nullHandle ?? (nullHandle = new DevicePrivateUnownedHandle());

        internal DevicePrivateUnownedHandle() : base(false)
        {
        }

        /// <summary>
        /// Construct a <see cref="DevicePrivateUnownedHandle" />
        /// from a raw pointer. This is a dangerous operation as the resulting object does
        /// not own the memory it is pointing to.
        /// </summary>
        /// <param name="ptr">
        /// A <see cref="IntPtr" /> to the location which the <see cref="DevicePrivateUnownedHandle" />
        /// will represent and manage.
        /// </param>
        public DevicePrivateUnownedHandle(IntPtr ptr) : base(false)
        {
            // The pointer is stored as given. The native memory must outlive this handle.
            SetHandle(ptr);
        }

        protected override bool ReleaseHandle()
        {
            // The private data is owned by native code and must not be freed from here.
            throw new Exception("UnownedHandle must not be freed");
        }
    }

    /// <summary>
    /// Internal representation of the <see cref="Gst.DevicePrivate"/> boxed type.
    /// </summary>
    public class DevicePrivateOwnedHandle : DevicePrivateHandle
    {
        internal DevicePrivateOwnedHandle() : base(true)
        {
        }

        /// <summary>
        /// Construct a <see cref="DevicePrivateOwnedHandle" />
        /// from a raw pointer. This is a safe operation as the resulting object owns the
        /// memory it is pointing to.
        /// </summary>
        /// <param name="ptr">
        /// A <see cref="IntPtr" /> to the location which the <see cref="DevicePrivateOwnedHandle" />
        /// will represent and manage.
        /// </param>
        public DevicePrivateOwnedHandle(IntPtr ptr) : base(true)
        {
            SetHandle(ptr);
        }

        public static DevicePrivateOwnedHandle FromUnowned(IntPtr ptr)
        {
            // Copying is refused because the struct size is unknown.
            throw new NotSupportedException("Can't create a copy of this handle");
        }

        protected override bool ReleaseHandle()
        {
            // No free function exists for this type, so releasing it throws instead of freeing.
            throw new NotSupportedException("Can't free this handle");
        }
    }
}
