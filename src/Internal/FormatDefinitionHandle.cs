/*
 * Wraps native FormatDefinition records, which are plain fixed-size structures, in SafeHandle
 * subclasses. Copies here are byte duplicates made with GLib Memdup2 and freed with GLib Free, so
 * an owned handle releases exactly the block it holds. Unowned handles never free. The array
 * handles read a contiguous run of records into separate owned copies, or pack managed records
 * into one new GLib block. The abstract bases give every handle a zero-pointer invalid state and
 * address-based equality.
 */
namespace Gst.Internal {
    using System;
    using System.Runtime.InteropServices;
    
    public class FormatDefinitionUnownedHandle : Gst.Internal.FormatDefinitionHandle {

        private static FormatDefinitionUnownedHandle nullHandle;
        public static FormatDefinitionUnownedHandle NullHandle { 
            get {
                // Created once on first read and reused afterwards. It holds a zero pointer, which
                // IsInvalid reports as invalid.
                return nullHandle ?? (nullHandle = new FormatDefinitionUnownedHandle ());
            }
        }

        
        internal FormatDefinitionUnownedHandle(): base(false) {
        }

        public FormatDefinitionUnownedHandle(IntPtr ptr): base(false) {
            SetHandle (ptr);
        }

        public Gst.Internal.FormatDefinitionOwnedHandle Copy() {
            // Memdup2 duplicates exactly one record's bytes into a new GLib block, which the
            // returned owned handle frees.
            var elementSize = Marshal.SizeOf<FormatDefinitionData>();
            return new Gst.Internal.FormatDefinitionOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)elementSize));
        }

        protected override bool ReleaseHandle() {
            throw new Exception("UnownedHandle must not be freed");
        }
    }
    
    public class FormatDefinitionOwnedHandle : Gst.Internal.FormatDefinitionHandle {
        
        internal FormatDefinitionOwnedHandle(): base(true) {
        }

        public FormatDefinitionOwnedHandle(IntPtr ptr): base(true) {
            SetHandle (ptr);
        }

        public static Gst.Internal.FormatDefinitionOwnedHandle Create() {
            IntPtr mem = GLib.Functions.Malloc((nuint)Marshal.SizeOf<FormatDefinitionData>());
            // Writes a default-valued record so the block holds no uninitialised bytes. Passing
            // false skips freeing earlier contents, which fresh memory lacks.
            Marshal.StructureToPtr(new FormatDefinitionData(), mem, false);
            return new Gst.Internal.FormatDefinitionOwnedHandle(mem);
        }

        public void CopyTo(IntPtr ptr) {
            // Round-trips through a managed record: reads this block into FormatDefinitionData and
            // writes it to ptr, which must have room for one record.
            Marshal.StructureToPtr(Marshal.PtrToStructure<FormatDefinitionData>(this.handle), ptr, false);
        }

        public Gst.Internal.FormatDefinitionUnownedHandle UnownedCopy() {
            var elementSize = Marshal.SizeOf<FormatDefinitionData>();
            return new Gst.Internal.FormatDefinitionUnownedHandle(GLib.Functions.Memdup2(handle, (nuint)elementSize));
        }

        protected override bool ReleaseHandle() {
            GLib.Functions.Free(handle);
            return true;
        }
    }

    public class FormatDefinitionArrayUnownedHandle : Gst.Internal.FormatDefinitionArrayHandle {

        private static FormatDefinitionArrayUnownedHandle nullHandle;
        public static FormatDefinitionArrayUnownedHandle NullHandle { 
            get {
                return nullHandle ?? (nullHandle = new FormatDefinitionArrayUnownedHandle ());
            }
        }

        int length;
        
        internal FormatDefinitionArrayUnownedHandle(): base(false) {
        }

        public FormatDefinitionArrayUnownedHandle(IntPtr ptr, int length): base(false) {
            this.length = length;
            SetHandle (ptr);
        }
        
        public Gst.FormatDefinition[] ToArray(int length) {
            return ToNullableArray(length) ?? throw new InvalidOperationException("Handle is invalid");
        }
        
        /// <summary>
        /// An invalid handle returns null here, which ToArray turns into an
        /// InvalidOperationException.
        /// </summary>
        public Gst.FormatDefinition[] ToNullableArray(int length) {
            if (IsInvalid)
                return null;

            Gst.FormatDefinition[] ret = new Gst.FormatDefinition[length];
            var current = handle;
            for (int i = 0; i < length; i++) {
                // For length 2 and record size S, this copies from handle and from handle plus S.
                // Each copy is a separate owned block, so the results stay valid after this memory
                // goes away.
                var ownedHandle = new Gst.Internal.FormatDefinitionUnownedHandle(current).Copy();
                ret[i] = new Gst.FormatDefinition(ownedHandle);
                current += Marshal.SizeOf<FormatDefinitionData>();
            }
            return ret;
        }

        protected override bool ReleaseHandle() {
            throw new Exception("UnownedHandle must not be freed");
        }
    }
    
    public class FormatDefinitionArrayOwnedHandle : Gst.Internal.FormatDefinitionArrayHandle {
        
        FormatDefinitionArrayOwnedHandle(IntPtr ptr): base(true) {
            SetHandle (ptr);
        }
        
        unsafe public static Gst.Internal.FormatDefinitionArrayOwnedHandle Create(Gst.FormatDefinition[] data) {
            var elementSize = Marshal.SizeOf<FormatDefinitionData>();
            // MallocN allocates Length times elementSize bytes. For an empty array GLib returns a
            // null pointer, which IsInvalid then reports as invalid.
            var ptr = (FormatDefinitionData*)GLib.Functions.MallocN((nuint)data.Length, (nuint)elementSize);
            FormatDefinitionData* creationPtr = ptr;
            for (int i = 0; i < data.Length; i++) {
                var currHandle = (FormatDefinitionData*)(data[i].Handle.DangerousGetHandle());
                System.Buffer.MemoryCopy(currHandle, creationPtr, elementSize, elementSize);
                creationPtr += 1;
            }
            return new Gst.Internal.FormatDefinitionArrayOwnedHandle((IntPtr)ptr);
        }

        protected override bool ReleaseHandle() {
            GLib.Functions.Free (handle);
            return true;
        }
    }
}

namespace Gst.Internal
{
using System;
using System.Runtime.InteropServices;
#nullable enable
/// <summary>
/// Base of the native FormatDefinition handles; equality and hashing use the native address only.
/// </summary>
public abstract class FormatDefinitionHandle : SafeHandle, IEquatable<FormatDefinitionHandle>
{
	/// <summary>
	/// A zero pointer is the only invalid value, and the override is sealed so every subclass
	/// shares it.
	/// </summary>
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected FormatDefinitionHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The copies duplicate the plain structure with the GLib allocator.
	/// </summary>
	public FormatDefinitionOwnedHandle OwnedCopy()
	{
		return new FormatDefinitionOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<FormatDefinitionData>()));
	}

	public FormatDefinitionUnownedHandle UnownedCopy()
	{
		return new FormatDefinitionUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<FormatDefinitionData>()));
	}

	public bool Equals(FormatDefinitionHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		// Handles are equal when they wrap the same address, regardless of ownership, so an owned
		// and an unowned handle over one record compare equal.
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		// A null obj, or one that is not a handle, fails the type test and returns false.
		return obj is FormatDefinitionHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		// Hashes the address only, matching Equals, so equal handles always hash alike.
		return handle.GetHashCode();
	}
}

/// <summary>
/// Base of the native FormatDefinition array handles; they define only validity.
/// </summary>
public abstract class FormatDefinitionArrayHandle : SafeHandle
{
	/// <summary>
	/// Uses the same zero-pointer rule as the record handles. Array handles define no equality of
	/// their own.
	/// </summary>
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected FormatDefinitionArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}
}
#nullable restore
}
