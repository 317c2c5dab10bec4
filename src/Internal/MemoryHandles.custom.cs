/*
 * Wraps native Gst.Memory structures, and contiguous arrays of them, in handle classes that differ
 * in who frees the memory. Unowned handles throw if a release is attempted. Owned handles free a
 * boxed copy with BoxedFree. The managed handle frees, with GLib Free, a zeroed struct it
 * allocated itself. The unowned array handle turns each element into a Gst.Memory, and the owned
 * array handle packs existing Memory structs byte for byte into one GLib block.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	public class MemoryUnownedHandle : Gst.Internal.MemoryHandle {
		/// <summary>
		/// Created on the first read of NullHandle and returned unchanged on every later read; the
		/// parameterless constructor never calls SetHandle.
		/// </summary>
		private static Gst.Internal.MemoryUnownedHandle nullHandle;

		public static Gst.Internal.MemoryUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new Gst.Internal.MemoryUnownedHandle ());
			}
		}

		internal MemoryUnownedHandle () : base (false)
		{
		}
		
		public MemoryUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}
		
		/// <summary>
		/// Throws instead of freeing, because the pointer belongs to native code; this pairs with
		/// the false given to the base constructor.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class MemoryOwnedHandle : Gst.Internal.MemoryHandle {
		internal MemoryOwnedHandle () : base (true)
		{
		}
		
		public MemoryOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}
		
		/// <summary>
		/// Takes a g_boxed_copy of ptr for the Memory GType, so the new handle owns that copy and
		/// releases it through BoxedFree, while ptr stays with its owner.
		/// </summary>
		public static Gst.Internal.MemoryOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new Gst.Internal.MemoryOwnedHandle (GObject.Internal.Functions.BoxedCopy (Gst.Memory.GetGType (), ptr));
		}
		
		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree (Gst.Memory.GetGType (), handle);
			return true;
		}
	}
	
	public class MemoryManagedHandle : MemoryOwnedHandle {
		private MemoryManagedHandle (IntPtr handle) : base (handle)
		{
		}

		public static MemoryManagedHandle Create ()
		{
			// Allocates one MemoryData-sized block with GLib and writes a default struct into it;
			// false skips freeing old contents, since fresh memory has none.
			var ptr = GLib.Functions.Malloc ((nuint)Marshal.SizeOf<Gst.Internal.MemoryData> ());
			Marshal.StructureToPtr<Gst.Internal.MemoryData> (new Gst.Internal.MemoryData (), ptr, false);
			return new MemoryManagedHandle (ptr);
		}
			
		/// <summary>
		/// Uses GLib Free rather than BoxedFree to match the Malloc in Create.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}

	public class MemoryArrayUnownedHandle : Gst.Internal.MemoryArrayHandle {
		private static Gst.Internal.MemoryArrayUnownedHandle nullHandle;

		private int length;

		public static Gst.Internal.MemoryArrayUnownedHandle NullHandle {
			get {
				return nullHandle ?? (nullHandle = new Gst.Internal.MemoryArrayUnownedHandle ());
			}
		}

		internal MemoryArrayUnownedHandle () : base (false)
		{
		}
		
		public MemoryArrayUnownedHandle (IntPtr ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}
		
		public global::Gst.Memory[] ToArray (int length)
		{
			// Turns the null result for an invalid handle into an InvalidOperationException.
			return ToNullableArray (length) ?? throw new System.InvalidOperationException ("Handle is invalid");
		}
		
		public global::Gst.Memory[] ToNullableArray (int length)
		{
			if (IsInvalid)
				return null;

			// Sizes the result from the length argument, not the stored field. Elements sit in
			// consecutive MemoryData-sized slots, so with struct size S and length 3 they start at
			// handle, handle + S and handle + 2S.
			var retval = new global::Gst.Memory [length];
			var elementHandle = handle;
			for (int i = 0; i < length; i++) {
				// Each element is first wrapped unowned, then passed through OwnedCopy, and the
				// Memory is built over that owned handle.
				var elementOwnedHandle = new Gst.Internal.MemoryUnownedHandle (elementHandle).OwnedCopy ();
				retval [i] = new global::Gst.Memory (elementOwnedHandle);
				elementHandle += Marshal.SizeOf<Gst.Internal.MemoryData> ();
			}

			return retval;
		}
		
		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class MemoryArrayOwnedHandle : Gst.Internal.MemoryArrayHandle {
		private MemoryArrayOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}
		
		public static MemoryArrayOwnedHandle Create(Gst.Memory[] data)
		{
			var elementSize = Marshal.SizeOf<Gst.Internal.MemoryData> ();
			// Allocates one block of data.Length slots, each the size of MemoryData; a null array
			// throws at data.Length.
			var ptr = GLib.Functions.MallocN ((nuint)data.Length, (nuint)elementSize);

			unsafe {
				var current = (Gst.Internal.MemoryData *)ptr;
				for (int i = 0; i < data.Length; i++) {
					var srcPtr = (Gst.Internal.MemoryData *)data [i].Handle.DangerousGetHandle ();
					
					// Copies the raw bytes of each source Memory struct into its slot, so any
					// pointers inside the struct are copied as plain values.
					System.Buffer.MemoryCopy(srcPtr, current, elementSize, elementSize);
					current++;
				}
				
				return new MemoryArrayOwnedHandle (ptr);
			}
		}
		
		protected override bool ReleaseHandle ()
		{
			// Frees only the block; nothing is released per element.
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
