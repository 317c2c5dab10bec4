/*
 * Reads members of a native PresetInterfaceData structure through a SafeHandle. Every getter first
 * rejects a closed or zero handle. It then copies the entire structure into a managed value with
 * Marshal.PtrToStructure and returns one member. Each call therefore pays for a full copy and sees
 * the native memory as it is at that moment. There are no setters, and equality and hashing follow
 * the wrapped pointer value.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
    public abstract class PresetInterfaceHandle : SafeHandle
    {
        /// <summary>
        /// Sealing IsInvalid means no subclass can change the rule that IntPtr.Zero is the only
        /// invalid value, and the getters rely on that rule.
        /// </summary>
        public sealed override bool IsInvalid => this.handle == IntPtr.Zero;
        /// <summary>
        /// The base receives IntPtr.Zero as the initial handle, so a newly built wrapper stays
        /// invalid until a pointer is set. When ownsHandle is false, SafeHandle never calls
        /// ReleaseHandle.
        /// </summary>
        protected PresetInterfaceHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public GObject.Internal.TypeInterfaceData GetParent()
        {
            // IsInvalid only tests for zero, so IsClosed is also checked to refuse reads through a
            // handle that has already been closed.
            if(this.IsClosed || this.IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var structure = Marshal.PtrToStructure<PresetInterfaceData>(this.handle);
            var ret = structure.Parent;
            return ret;
        }

        /// <summary>
        /// Returns the GetPresetNames member of a fresh managed copy; the getters below follow the
        /// same pattern of check, copy, then pick one member.
        /// </summary>
        public PresetInterfaceData.GetPresetNamesCallback GetGetPresetNames()
        {
            if(this.IsClosed || this.IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var structure = Marshal.PtrToStructure<PresetInterfaceData>(this.handle);
            var ret = structure.GetPresetNames;
            return ret;
        }

        public PresetInterfaceData.GetPropertyNamesCallback GetGetPropertyNames()
        {
            if(this.IsClosed || this.IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var structure = Marshal.PtrToStructure<PresetInterfaceData>(this.handle);
            var ret = structure.GetPropertyNames;
            return ret;
        }

        public PresetInterfaceData.LoadPresetCallback GetLoadPreset()
        {
            if(this.IsClosed || this.IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var structure = Marshal.PtrToStructure<PresetInterfaceData>(this.handle);
            var ret = structure.LoadPreset;
            return ret;
        }

        public PresetInterfaceData.SavePresetCallback GetSavePreset()
        {
            if(this.IsClosed || this.IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var structure = Marshal.PtrToStructure<PresetInterfaceData>(this.handle);
            var ret = structure.SavePreset;
            return ret;
        }

        public PresetInterfaceData.RenamePresetCallback GetRenamePreset()
        {
            if(this.IsClosed || this.IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var structure = Marshal.PtrToStructure<PresetInterfaceData>(this.handle);
            var ret = structure.RenamePreset;
            return ret;
        }

        public PresetInterfaceData.DeletePresetCallback GetDeletePreset()
        {
            if(this.IsClosed || this.IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var structure = Marshal.PtrToStructure<PresetInterfaceData>(this.handle);
            var ret = structure.DeletePreset;
            return ret;
        }

        public PresetInterfaceData.SetMetaCallback GetSetMeta()
        {
            if(this.IsClosed || this.IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var structure = Marshal.PtrToStructure<PresetInterfaceData>(this.handle);
            var ret = structure.SetMeta;
            return ret;
        }

        public PresetInterfaceData.GetMetaCallback GetGetMeta()
        {
            if(this.IsClosed || this.IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var structure = Marshal.PtrToStructure<PresetInterfaceData>(this.handle);
            var ret = structure.GetMeta;
            return ret;
        }

        /// <summary>
        /// Two distinct wrappers over the same address are equal, for example an owning and a
        /// non-owning subclass around one pointer, while null is never equal.
        /// </summary>
        public bool Equals(PresetInterfaceHandle other)
        {
            if(other is null)
                return false;
            if(ReferenceEquals(this, other))
                return true;
            return this.handle.Equals(other.handle);
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj) || obj is PresetInterfaceHandle objAsPresetInterfaceHandle && Equals(objAsPresetInterfaceHandle);
        }

        /// <summary>
        /// Hashes the pointer so the hash agrees with Equals when handles are used as dictionary or
        /// set keys.
        /// </summary>
        public override int GetHashCode() => this.handle.GetHashCode();
    }
}
