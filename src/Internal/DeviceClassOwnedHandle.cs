using System;
using System.Runtime.InteropServices;
using GLib.Internal;
using static Gst.Internal.DeviceClass;
#nullable disable
// ReSharper disable InconsistentNaming

namespace Gst.Internal
{
    /// <summary>
    /// Internal representation of the <see cref="Gst.DeviceClass"/> boxed type.
    /// </summary>
    public class DeviceClassUnownedHandle : DeviceClassHandle
    {
        private static DeviceClassUnownedHandle nullHandle;

        /// <summary>
        /// Created lazily on first access and then shared. Because the handle is unowned, release
        /// never runs for it, so the single instance is never freed.
        /// </summary>
        public static DeviceClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new DeviceClassUnownedHandle());

        internal DeviceClassUnownedHandle() : base(false)
        {
        }

        /// <summary>
        /// Construct a <see cref="DeviceClassUnownedHandle" />
        /// from a raw pointer. This is a dangerous operation as the resulting object does
        /// not own the memory it is pointing to.
        /// </summary>
        /// <param name="ptr">
        /// A <see cref="IntPtr" /> to the location which the <see cref="DeviceClassUnownedHandle" />
        /// will represent and manage.
        /// </param>
        public DeviceClassUnownedHandle(IntPtr ptr) : base(false)
        {
            // The pointer is stored as given, with no copy and no null check. The native memory
            // must outlive this handle.
            SetHandle(ptr);
        }

        /// <summary>
        /// Clones a <see cref="DeviceClassUnownedHandle" /> into a <see cref="DeviceClassOwnedHandle" />.
        /// </summary>
        /// <returns>
        /// A <see cref="DeviceClassOwnedHandle" /> that represents a cloned <see cref="DeviceClassOwnedHandle" />.
        /// </returns>
        public DeviceClassOwnedHandle Copy()
        {
            // The size is the managed layout of DeviceClassData, so the copy is only as wide as
            // that struct. Fields beyond that layout are not duplicated.
            var size = Marshal.SizeOf<DeviceClassData>();
            // Memdup2 makes a fresh GLib allocation, which the new owned handle frees with GLib's
            // Free. The source stays untouched and still belongs to whoever owned it.
            return new DeviceClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)size));
        }

        protected override bool ReleaseHandle()
        {
            // Unowned memory belongs to native code. Freeing it here would release memory the
            // native side still uses, so reaching this path is treated as an error.
            throw new Exception("UnownedHandle must not be freed");
        }
    }

    /// <summary>
    /// Internal representation of the <see cref="Gst.DeviceClass"/> boxed type.
    /// </summary>
    public class DeviceClassOwnedHandle : DeviceClassHandle
    {
        internal DeviceClassOwnedHandle() : base(true)
        {
        }

        /// <summary>
        /// Construct a <see cref="DeviceClassOwnedHandle" />
        /// from a raw pointer. This is a safe operation as the resulting object owns the
        /// memory it is pointing to.
        /// </summary>
        /// <param name="ptr">
        /// A <see cref="IntPtr" /> to the location which the <see cref="DeviceClassOwnedHandle" />
        /// will represent and manage.
        /// </param>
        public DeviceClassOwnedHandle(IntPtr ptr) : base(true)
        {
            // Ownership passes to this handle. The pointer must come from GLib's allocator,
            // because ReleaseHandle frees it with GLib's Free.
            SetHandle(ptr);
        }

        /// <summary>
        /// Allocates and zero-initializes a new managed-code-owned native pointer
        /// </summary>
        /// <returns>
        /// A <see cref="DeviceClassOwnedHandle" />
        /// </returns>
        public static DeviceClassOwnedHandle Create()
        {
            // The memory comes from GLib's Malloc so that ReleaseHandle can free it with GLib's
            // Free.
            var ptr = GLib.Functions.Malloc((nuint)Marshal.SizeOf<DeviceClassData>());
            // A default struct is written over the fresh block, so every field starts at zero. The
            // false argument skips freeing old contents, since none exist.
            Marshal.StructureToPtr(new DeviceClassData(), ptr, false);
            return new DeviceClassOwnedHandle(ptr);
        }

        /// <summary>
        /// Copies a native pointer into an already allocated, managed-code-owned memory location.
        /// </summary>
        /// <param name="ptr">
        /// A <see cref="IntPtr" /> that represents the native pointer to copy to
        /// </param>
        public void CopyTo(IntPtr ptr)
        {
            // The data makes a round trip through a managed struct. The target must already hold
            // at least one DeviceClassData, and its old fields are overwritten without being
            // freed.
            Marshal.StructureToPtr(Marshal.PtrToStructure<DeviceClassData>(handle), ptr, false);
        }

        /// <summary>
        /// Clones a <see cref="DeviceClassOwnedHandle" /> into a <see cref="DeviceClassUnownedHandle" />.
        /// </summary>
        /// <returns>
        /// A <see cref="DeviceClassUnownedHandle" /> that represents a cloned <see cref="DeviceClassUnownedHandle" />.
        /// </returns>
        public DeviceClassUnownedHandle UnownedCopy()
        {
            var size = Marshal.SizeOf<DeviceClassData>();
            // The duplicate is a new allocation, but an unowned handle never frees it. Unless some
            // other code releases it, this memory stays allocated.
            return new DeviceClassUnownedHandle(GLib.Functions.Memdup2(handle, (nuint)size));
        }

        protected override bool ReleaseHandle()
        {
            // This must match the allocator used by Create, Copy and Memdup2, all of which
            // allocate through GLib.
            GLib.Functions.Free(handle);
            return true;
        }
    }

    /// <summary>
    /// Internal representation of a <see cref="Gst.DeviceClass"/> array (unowned)
    /// </summary>
    public class DeviceClassArrayUnownedHandle : DeviceClassArrayHandle
    {
        private static DeviceClassArrayUnownedHandle nullHandle;
        /// <summary>
        /// Stored but never read; ToArray and ToNullableArray take their own length argument
        /// instead.
        /// </summary>
        private int length;

        public static DeviceClassArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new DeviceClassArrayUnownedHandle());

        internal DeviceClassArrayUnownedHandle() : base(false)
        {
        }

        public DeviceClassArrayUnownedHandle(IntPtr ptr, int length) : base(false)
        {
            this.length = length;
            SetHandle(ptr);
        }

        public Gst.DeviceClass[] ToArray(int length)
        {
            // A null result here can only come from an invalid handle. Callers that want null
            // instead of an exception should use ToNullableArray.
            return ToNullableArray(length) ?? throw new System.InvalidOperationException("Handle is invalid");
        }

        public Gst.DeviceClass[] ToNullableArray(int length)
        {
            // An invalid handle, such as the shared NullHandle, gives null rather than an empty
            // array. A valid handle with length 0 gives an empty array.
            if (IsInvalid)
            {
                return null;
            }

            // The length argument is trusted as given. Reading past the real native array is not
            // checked.
            Gst.DeviceClass[] result = new Gst.DeviceClass[length];
            var handleIter = handle;
            for (int i = 0; i < length; i++)
            {
                // Each element is copied into its own owned allocation. The results stay valid
                // after the native array is freed.
                var elem = new DeviceClassUnownedHandle(handleIter).Copy();
                result[i] = new Gst.DeviceClass(elem);
                // Elements are laid out back to back at the managed struct size. For example, with
                // a 16-byte struct, element 2 starts 32 bytes from the base.
                handleIter += Marshal.SizeOf<DeviceClassData>();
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
    public class DeviceClassArrayOwnedHandle : DeviceClassArrayHandle
    {
        private DeviceClassArrayOwnedHandle(IntPtr ptr) : base(true)
        {
            SetHandle(ptr);
        }

        public static unsafe DeviceClassArrayOwnedHandle Create(Gst.DeviceClass[] data)
        {
            var elementSize = Marshal.SizeOf<DeviceClassData>();
            // The block is sized for data.Length elements. For example, 3 elements of 24 bytes
            // give 72 bytes in one GLib allocation, freed as a whole in ReleaseHandle.
            var ptr = (DeviceClassData*)GLib.Functions.MallocN((nuint)data.Length, (nuint)elementSize);
            var current = ptr;
            for (int i = 0; i < data.Length; i++)
            {
                // This is a shallow byte copy. Any pointers inside each struct are shared with the
                // source, not duplicated, and each source handle must point to at least
                // elementSize bytes.
                System.Buffer.MemoryCopy((void*)data[i].Handle.DangerousGetHandle(), current, elementSize, elementSize);
                // Pointer arithmetic on DeviceClassData* moves forward by one whole element, not
                // by one byte.
                current += 1;
            }

            return new DeviceClassArrayOwnedHandle((IntPtr)ptr);
        }

        protected override bool ReleaseHandle()
        {
            GLib.Functions.Free(handle);
            return true;
        }
    }
}
