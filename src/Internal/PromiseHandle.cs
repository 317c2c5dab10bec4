/*
 * Wraps a native PromiseData structure, offering typed copies and read or write access to its
 * Parent member of type MiniObjectData. Copies go through GObject's BoxedCopy, keyed by the
 * Promise GType. The Parent accessors marshal the whole PromiseData structure on every call.
 * Implementing IEquatable gives a typed Equals that compares pointer values.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal
{
    public abstract class PromiseHandle : SafeHandle, IEquatable<PromiseHandle>
    {
        public sealed override bool IsInvalid => this.handle == IntPtr.Zero;
        protected PromiseHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

        /// <summary>
        /// Both copy methods make the same BoxedCopy call with the Promise GType and the current
        /// pointer. They differ only in which wrapper class receives the returned pointer.
        /// </summary>
        public PromiseOwnedHandle OwnedCopy()
        {
            var boxed = GObject.Internal.Functions.BoxedCopy(Promise.GetGType(), this.handle);
            return new PromiseOwnedHandle(boxed);
        }

        public PromiseUnownedHandle UnownedCopy()
        {
            var boxed = GObject.Internal.Functions.BoxedCopy(Promise.GetGType(), this.handle);
            return new PromiseUnownedHandle(boxed);
        }

        public MiniObjectData GetParent()
        {
            if(this.IsClosed || this.IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var structure = Marshal.PtrToStructure<PromiseData>(this.handle);
            var ret = structure.Parent;
            return ret;
        }

        /// <summary>
        /// The structure read here is a managed copy, so Parent is set on that copy and the whole
        /// structure is written back. Passing false overwrites the native bytes without freeing
        /// what they held.
        /// </summary>
        public void SetParent(MiniObjectData value)
        {
            if(this.IsClosed || this.IsInvalid)
                throw new InvalidOperationException("Handle is closed or invalid");
            var structure = Marshal.PtrToStructure<PromiseData>(this.handle);
            structure.Parent = value;
            Marshal.StructureToPtr(structure, this.handle, false);
        }

        public bool Equals(PromiseHandle other)
        {
            if(other is null)
                return false;
            if(ReferenceEquals(this, other))
                return true;
            return this.handle.Equals(other.handle);
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj) || obj is PromiseHandle objAsPromiseHandle && Equals(objAsPromiseHandle);
        }

        public override int GetHashCode() => this.handle.GetHashCode();
    }
}
