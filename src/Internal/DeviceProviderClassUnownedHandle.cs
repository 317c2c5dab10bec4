using System;
using System.Runtime.InteropServices;
using GLib.Internal;
using static Gst.Internal.DeviceProviderClass;
#nullable disable
// ReSharper disable InconsistentNaming

namespace Gst.Internal
{
    /// <summary>
    /// Internal representation of the <see cref="Gst.DeviceProviderClass"/> boxed type.
    /// </summary>
    public class DeviceProviderClassUnownedHandle : DeviceProviderClassHandle
    {
        private static DeviceProviderClassUnownedHandle nullHandle;

        /// <summary>
        /// Created lazily and shared. Being unowned, it is never released.
        /// </summary>
        public static DeviceProviderClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new DeviceProviderClassUnownedHandle());

        internal DeviceProviderClassUnownedHandle() : base(false)
        {
        }

        /// <summary>
        /// Construct a <see cref="DeviceProviderClassUnownedHandle" />
        /// from a raw pointer. This is a dangerous operation as the resulting object does
        /// not own the memory it is pointing to.
        /// </summary>
        /// <param name="ptr">
        /// A <see cref="IntPtr" /> to the location which the <see cref="DeviceProviderClassUnownedHandle" />
        /// will represent and manage.
        /// </param>
        public DeviceProviderClassUnownedHandle(IntPtr ptr) : base(false)
        {
            // The pointer is kept as given. The class memory must outlive this handle.
            SetHandle(ptr);
        }

        /// <summary>
        /// Clones a <see cref="DeviceProviderClassUnownedHandle" /> into a <see cref="DeviceProviderClassOwnedHandle" />.
        /// </summary>
        /// <returns>
        /// A <see cref="DeviceProviderClassOwnedHandle" /> that represents a cloned <see cref="DeviceProviderClassOwnedHandle" />.
        /// </returns>
        public DeviceProviderClassOwnedHandle Copy()
        {
            // Only the managed DeviceProviderClassData layout is duplicated. Any pointers it holds
            // are shared with the source.
            var size = Marshal.SizeOf<DeviceProviderClassData>();
            // The duplicate belongs to the new owned handle, which must release it with GLib's
            // Free.
            return new DeviceProviderClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)size));
        }

        protected override bool ReleaseHandle()
        {
            // The class structure is owned by native code. Freeing it from here is treated as an
            // error.
            throw new Exception("UnownedHandle must not be freed");
        }
    }
}
