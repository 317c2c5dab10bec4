/*
 * Wraps a native pointer to a PollFDData structure and reads or writes its Fd member by copying
 * the whole structure between native and managed memory. Equality and hashing use the pointer
 * value, so two separate wrappers over one address compare equal.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
    public abstract class PollFDHandle : SafeHandle
    {
        public sealed override bool IsInvalid => this.handle == IntPtr.Zero;
        protected PollFDHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        public int GetFd()
        {
            if(this.IsClosed || this.IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var structure = Marshal.PtrToStructure<PollFDData>(this.handle);
            var ret = structure.Fd;
            return ret;
        }

        /// <summary>
        /// The structure returned by PtrToStructure is a managed copy, so the new Fd reaches native
        /// memory only through StructureToPtr. Passing false overwrites the old native bytes
        /// without freeing anything they held.
        /// </summary>
        public void SetFd(int value)
        {
            if(this.IsClosed || this.IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var structure = Marshal.PtrToStructure<PollFDData>(this.handle);
            structure.Fd = value;
            Marshal.StructureToPtr(structure, this.handle, false);
        }

        public bool Equals(PollFDHandle other)
        {
            if(other is null)
                return false;
            if(ReferenceEquals(this, other))
                return true;
            return this.handle.Equals(other.handle);
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj) || obj is PollFDHandle objAsPollFDHandle && Equals(objAsPollFDHandle);
        }

        public override int GetHashCode() => this.handle.GetHashCode();
    }
}
