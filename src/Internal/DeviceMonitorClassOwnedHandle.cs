using System;
using System.Runtime.InteropServices;
using GLib.Internal;
using static Gst.Internal.DeviceMonitorClass;
#nullable disable
// ReSharper disable InconsistentNaming

namespace Gst.Internal
{
    /// <summary>
    /// Internal representation of the <see cref="Gst.DeviceMonitorClass"/> boxed type.
    /// </summary>
    public class DeviceMonitorClassUnownedHandle : DeviceMonitorClassHandle
    {
        private static DeviceMonitorClassUnownedHandle nullHandle;

        /// <summary>
        /// Created lazily and shared. Being unowned, it is never released.
        /// </summary>
        public static DeviceMonitorClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new DeviceMonitorClassUnownedHandle());

        internal DeviceMonitorClassUnownedHandle() : base(false)
        {
        }

        /// <summary>
        /// Construct a <see cref="DeviceMonitorClassUnownedHandle" />
        /// from a raw pointer. This is a dangerous operation as the resulting object does
        /// not own the memory it is pointing to.
        /// </summary>
        /// <param name="ptr">
        /// A <see cref="IntPtr" /> to the location which the <see cref="DeviceMonitorClassUnownedHandle" />
        /// will represent and manage.
        /// </param>
        public DeviceMonitorClassUnownedHandle(IntPtr ptr) : base(false)
        {
            // The pointer is kept as given. The native memory must stay alive for as long as this
            // handle is in use.
            SetHandle(ptr);
        }

        /// <summary>
        /// Clones a <see cref="DeviceMonitorClassUnownedHandle" /> into a <see cref="DeviceMonitorClassOwnedHandle" />.
        /// </summary>
        /// <returns>
        /// A <see cref="DeviceMonitorClassOwnedHandle" /> that represents a cloned <see cref="DeviceMonitorClassOwnedHandle" />.
        /// </returns>
        public DeviceMonitorClassOwnedHandle Copy()
        {
            // Only the bytes of the managed DeviceMonitorClassData layout are duplicated.
            var size = Marshal.SizeOf<DeviceMonitorClassData>();
            // The new owned handle frees this duplicate with GLib's Free. The source handle keeps
            // no link to it.
            return new DeviceMonitorClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)size));
        }

        protected override bool ReleaseHandle()
        {
            // Unowned memory is freed by native code. Releasing it here would free memory that is
            // still in use.
            throw new Exception("UnownedHandle must not be freed");
        }
    }

    /// <summary>
    /// Internal representation of the <see cref="Gst.DeviceMonitorClass"/> boxed type.
    /// </summary>
    public class DeviceMonitorClassOwnedHandle : DeviceMonitorClassHandle
    {
        internal DeviceMonitorClassOwnedHandle() : base(true)
        {
        }

        /// <summary>
        /// Construct a <see cref="DeviceMonitorClassOwnedHandle" />
        /// from a raw pointer. This is a safe operation as the resulting object owns the
        /// memory it is pointing to.
        /// </summary>
        /// <param name="ptr">
        /// A <see cref="IntPtr" /> to the location which the <see cref="DeviceMonitorClassOwnedHandle" />
        /// will represent and manage.
        /// </param>
        public DeviceMonitorClassOwnedHandle(IntPtr ptr) : base(true)
        {
            // The pointer must come from the GLib allocator, because ReleaseHandle frees it with
            // GLib's Free.
            SetHandle(ptr);
        }

        /// <summary>
        /// Allocates and zero-initializes a new managed-code-owned native pointer
        /// </summary>
        /// <returns>
        /// A <see cref="DeviceMonitorClassOwnedHandle" />
        /// </returns>
        public static DeviceMonitorClassOwnedHandle Create()
        {
            var ptr = GLib.Functions.Malloc((nuint)Marshal.SizeOf<DeviceMonitorClassData>());
            // Writing a default struct zeroes every field of the fresh block. Passing false skips
            // any attempt to free old contents.
            Marshal.StructureToPtr(new DeviceMonitorClassData(), ptr, false);
            return new DeviceMonitorClassOwnedHandle(ptr);
        }

        /// <summary>
        /// Copies a native pointer into an already allocated, managed-code-owned memory location.
        /// </summary>
        /// <param name="ptr">
        /// A <see cref="IntPtr" /> that represents the native pointer to copy to
        /// </param>
        public void CopyTo(IntPtr ptr)
        {
            // The destination must hold at least one DeviceMonitorClassData. Its previous contents
            // are overwritten without being freed.
            Marshal.StructureToPtr(Marshal.PtrToStructure<DeviceMonitorClassData>(handle), ptr, false);
        }

        /// <summary>
        /// Clones a <see cref="DeviceMonitorClassOwnedHandle" /> into a <see cref="DeviceMonitorClassUnownedHandle" />.
        /// </summary>
        /// <returns>
        /// A <see cref="DeviceMonitorClassUnownedHandle" /> that represents a cloned <see cref="DeviceMonitorClassUnownedHandle" />.
        /// </returns>
        public DeviceMonitorClassUnownedHandle UnownedCopy()
        {
            var size = Marshal.SizeOf<DeviceMonitorClassData>();
            // This allocation goes to an unowned handle, which never frees it.
            return new DeviceMonitorClassUnownedHandle(GLib.Functions.Memdup2(handle, (nuint)size));
        }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }

    /// <summary>
    /// Internal representation of a <see cref="Gst.DeviceMonitorClass"/> array (unowned)
    /// </summary>
    public class DeviceMonitorClassArrayUnownedHandle : DeviceMonitorClassArrayHandle
    {
        private static DeviceMonitorClassArrayUnownedHandle nullHandle;
        /// <summary>
        /// Stored but never read; the conversion methods use their length argument instead.
        /// </summary>
        private int length;

        public static DeviceMonitorClassArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new DeviceMonitorClassArrayUnownedHandle());

        internal DeviceMonitorClassArrayUnownedHandle() : base(false)
        {
        }

        public DeviceMonitorClassArrayUnownedHandle(IntPtr ptr, int length) : base(false)
        {
            this.length = length;
            SetHandle(ptr);
        }

        public Gst.DeviceMonitorClass[] ToArray(int length)
        {
            return ToNullableArray(length) ?? throw new System.InvalidOperationException("Handle is invalid");
        }

        public Gst.DeviceMonitorClass[] ToNullableArray(int length)
        {
            // An invalid handle gives null. Length 0 on a valid handle gives an empty array.
            if (IsInvalid)
            {
                return null;
            }

            Gst.DeviceMonitorClass[] result = new Gst.DeviceMonitorClass[length];
            var handleIter = handle;
            for (int i = 0; i < length; i++)
            {
                // Each element gets its own owned copy, so the result does not depend on the
                // lifetime of the source array.
                var elem = new DeviceMonitorClassUnownedHandle(handleIter).Copy();
                result[i] = new Gst.DeviceMonitorClass(elem);
                // The iterator moves forward by one struct size per element. For example, with
                // 16-byte elements the third one starts 32 bytes from the base.
                handleIter += Marshal.SizeOf<DeviceMonitorClassData>();
            }

            return result;
        }

        protected override bool ReleaseHandle()
        {
            throw new Exception("UnownedHandle must not be freed");
        }
    }

    /// <summary>
    /// Internal representation of a typed data array (owned)
    /// </summary>
    public class DeviceMonitorClassArrayOwnedHandle : DeviceMonitorClassArrayHandle
    {
        private DeviceMonitorClassArrayOwnedHandle(IntPtr ptr) : base(true)
        {
            SetHandle(ptr);
        }

        public static unsafe DeviceMonitorClassArrayOwnedHandle Create(Gst.DeviceMonitorClass[] data)
        {
            var elementSize = Marshal.SizeOf<DeviceMonitorClassData>();
            // The allocation is data.Length times elementSize bytes in a single block. An empty
            // input still calls MallocN with a count of zero.
            var ptr = (DeviceMonitorClassData*)GLib.Functions.MallocN((nuint)data.Length, (nuint)elementSize);
            var current = ptr;
            for (int i = 0; i < data.Length; i++)
            {
                // Each element is copied byte for byte, so any pointers it contains are shared
                // with the source rather than duplicated.
                System.Buffer.MemoryCopy((void*)data[i].Handle.DangerousGetHandle(), current, elementSize, elementSize);
                current += 1;
            }

            return new DeviceMonitorClassArrayOwnedHandle((IntPtr)ptr);
        }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }
}
