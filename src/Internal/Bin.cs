/*
 * Wraps native memory for the Bin class struct, arrays of that struct and the Bin private data in
 * SafeHandle subclasses, and declares the gst_bin_* entry points. Unowned handles pass false to
 * the base, so they only borrow a pointer and the runtime does not release it. Owned handles free
 * their block with GLib's free. Copy and UnownedCopy move data between the two kinds by
 * duplicating the struct bytes with Memdup2. Arrays are either read element by element into
 * independent copies or built from managed objects into one MallocN block.
 */
namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;
	
	public class BinClass {
		public BinClass() {
		}
	}
	
	public class BinClassUnownedHandle : BinClassHandle {
		/// <summary>
		/// Created on first access and then reused, so every caller of NullHandle gets the same
		/// instance.
		/// </summary>
		private static BinClassUnownedHandle nullHandle;
		
		public static BinClassUnownedHandle NullHandle => nullHandle ?? (nullHandle = new BinClassUnownedHandle());
		
		internal BinClassUnownedHandle() : base (false) {
		}
		
		public BinClassUnownedHandle(nint ptr) : base (false)
		{
			SetHandle (ptr);
		}
		
		/// <summary>
		/// Duplicates exactly Marshal.SizeOf&lt;BinClassData&gt;() bytes into a fresh GLib block
		/// that the returned handle frees. The copy stays valid after the borrowed pointer goes
		/// away.
		/// </summary>
		public BinClassOwnedHandle Copy()
		{
			var size = Marshal.SizeOf<BinClassData> ();
			return new BinClassOwnedHandle (GLib.Functions.Memdup2 (handle, (nuint) size));
		}
		
		protected override bool ReleaseHandle()
		{
			// Because the base is built with ownsHandle false, the runtime does not call this, so
			// the throw guards only against an explicit release.
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
	
	public class BinClassOwnedHandle : BinClassHandle {
		internal BinClassOwnedHandle() : base (true) {
		}
		
		public BinClassOwnedHandle(nint ptr) : base (true)
		{
			SetHandle (ptr);
		}
		
		/// <summary>
		/// Allocates one struct with Malloc, then writes default(BinClassData) into it so every
		/// field starts zeroed instead of holding whatever Malloc returned.
		/// </summary>
		public static BinClassOwnedHandle Create()
		{
			var ptr = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<BinClassData> ());
			// fDeleteOld is false because the fresh block holds no earlier structure whose fields
			// could be freed.
			Marshal.StructureToPtr (default (BinClassData), ptr, false);
			return new BinClassOwnedHandle (ptr);
		}
		
		/// <summary>
		/// Copies field by field through a managed BinClassData into ptr, which must point to at
		/// least SizeOf bytes. Any old content at ptr is overwritten without being freed.
		/// </summary>
		public void CopyTo(nint ptr)
		{
			var data = Marshal.PtrToStructure<BinClassData> (handle);
			Marshal.StructureToPtr (data, ptr, false);
		}
		
		/// <summary>
		/// The duplicate is wrapped in a non-owning handle, so disposing the result does not free
		/// that block.
		/// </summary>
		public BinClassUnownedHandle UnownedCopy()
		{
			var size = Marshal.SizeOf<BinClassData> ();
			return new BinClassUnownedHandle (GLib.Functions.Memdup2 (handle, (nuint) size));
		}
		
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
	
	public class BinClassArrayUnownedHandle : BinClassArrayHandle {
		private static BinClassArrayUnownedHandle nullHandle;
		/// <summary>
		/// Set by the two-argument constructor; ToArray and ToNullableArray take their own length
		/// argument.
		/// </summary>
		private int length;
		
		public static BinClassArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new BinClassArrayUnownedHandle());
		
		internal BinClassArrayUnownedHandle() : base (false) {
		}
		
		public BinClassArrayUnownedHandle(nint ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}
		
		public Gst.BinClass[] ToArray(int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}
		
		/// <summary>
		/// Returns null for an invalid handle; ToArray turns that null into an
		/// InvalidOperationException.
		/// </summary>
		public Gst.BinClass[] ToNullableArray(int length)
		{
			if (IsInvalid)
				return null;
			
			var result = new Gst.BinClass[length];
			var current = handle;
			// Elements are contiguous structs. With length 3 and struct size S, it reads at
			// handle, handle+S and handle+2S. Each element is copied through Copy, so the managed
			// BinClass objects own their memory independently of the native array.
			for (var i = 0; i < length; i++) {
				var ownedHandle = new BinClassUnownedHandle (current).Copy ();
				result[i] = new Gst.BinClass (ownedHandle);
				current += Marshal.SizeOf<BinClassData> ();
			}
			return result;
		}
		
		protected override bool ReleaseHandle()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
	
	public class BinClassArrayOwnedHandle : BinClassArrayHandle {
		private BinClassArrayOwnedHandle(nint ptr) : base (true)
		{
			SetHandle (ptr);
		}
		
		/// <summary>
		/// Allocates data.Length structs in one MallocN block and copies each element's struct
		/// bytes from its current handle into place.
		/// </summary>
		public static unsafe BinClassArrayOwnedHandle Create(Gst.BinClass[] data)
		{
			var size = Marshal.SizeOf<BinClassData> ();
			var ptr = (BinClassData*) GLib.Functions.MallocN ((nuint) data.Length, (nuint) size);
			var current = ptr;
			for (var i = 0; i < data.Length; i++) {
				var source = (BinClassData*) data[i].Handle.DangerousGetHandle ();
				System.Buffer.MemoryCopy (source, current, size, size);
				// Pointer arithmetic on BinClassData* moves forward by one whole struct, the same
				// step ToNullableArray uses when reading.
				current++;
			}
			return new BinClassArrayOwnedHandle ((nint) ptr);
		}
		
		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
	
	/// <summary>
	/// A Bin handle is an element handle; the pointer is passed straight to ElementHandle.
	/// </summary>
	public class BinHandle : ElementHandle {
		public BinHandle(nint handle) : base (handle)
		{
		}
	}
	
	public class BinPrivate {
		public BinPrivate() {
		}
	}
	
	public class BinPrivateUnownedHandle : BinPrivateHandle {
		private static BinPrivateUnownedHandle nullHandle;
		
		public static BinPrivateUnownedHandle NullHandle => nullHandle ?? (nullHandle = new BinPrivateUnownedHandle());
		
		internal BinPrivateUnownedHandle() : base (false) {
		}
		
		public BinPrivateUnownedHandle(nint ptr) : base (false)
		{
			SetHandle (ptr);
		}
		
		protected override bool ReleaseHandle()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}
	
	public class BinPrivateOwnedHandle : BinPrivateHandle {
		internal BinPrivateOwnedHandle() : base (true) {
		}
		
		public BinPrivateOwnedHandle(nint ptr) : base (true)
		{
			SetHandle (ptr);
		}
		
		/// <summary>
		/// Neither copying nor freeing is supported for the private data; both operations throw
		/// NotSupportedException.
		/// </summary>
		public static BinPrivateOwnedHandle FromUnowned(nint ptr)
		{
			throw new NotSupportedException ("Can't create a copy of this handle");
		}
		
		protected override bool ReleaseHandle()
		{
			throw new NotSupportedException ("Can't free this handle");
		}
	}
	
	/// <summary>
	/// Raw P/Invoke bindings to the native gst_bin_* functions. Bins and elements travel as bare
	/// pointers. VersionAttribute marks the native library version an entry point needs.
	/// </summary>
	public class Bin {
		[DllImport("Gst", EntryPoint = "gst_bin_get_type")]
		public static extern nuint GetGType();
		
		[DllImport("Gst", EntryPoint = "gst_bin_add")]
		public static extern bool Add(nint bin, nint element);
		
		[DllImport("Gst", EntryPoint = "gst_bin_find_unlinked_pad")]
		public static extern nint FindUnlinkedPad(nint bin, PadDirection direction);
		
		[DllImport("Gst", EntryPoint = "gst_bin_get_by_interface")]
		public static extern nint GetByInterface(nint bin, GObject.Type iface);
		
		[DllImport("Gst", EntryPoint = "gst_bin_get_by_name")]
		public static extern nint GetByName(nint bin, GLib.Internal.NonNullableUtf8StringHandle name);
		
		[DllImport("Gst", EntryPoint = "gst_bin_get_by_name_recurse_up")]
		public static extern nint GetByNameRecurseUp(nint bin, GLib.Internal.NonNullableUtf8StringHandle name);
		
		[DllImport("Gst", EntryPoint = "gst_bin_get_suppressed_flags")]
		[VersionAttribute("1.10")]
		public static extern ElementFlags GetSuppressedFlags(nint bin);
		
		/// <summary>
		/// The result is wrapped in an owned handle, so the iterator is released through that
		/// handle. The same holds for the other Iterate* calls below.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_bin_iterate_all_by_element_factory_name")]
		[VersionAttribute("1.18")]
		public static extern IteratorOwnedHandle IterateAllByElementFactoryName(nint bin, GLib.Internal.NonNullableUtf8StringHandle factoryName);
		
		[DllImport("Gst", EntryPoint = "gst_bin_iterate_all_by_interface")]
		public static extern IteratorOwnedHandle IterateAllByInterface(nint bin, GObject.Type iface);
		
		[DllImport("Gst", EntryPoint = "gst_bin_iterate_elements")]
		public static extern IteratorOwnedHandle IterateElements(nint bin);
		
		[DllImport("Gst", EntryPoint = "gst_bin_iterate_recurse")]
		public static extern IteratorOwnedHandle IterateRecurse(nint bin);
		
		[DllImport("Gst", EntryPoint = "gst_bin_iterate_sinks")]
		public static extern IteratorOwnedHandle IterateSinks(nint bin);
		
		[DllImport("Gst", EntryPoint = "gst_bin_iterate_sorted")]
		public static extern IteratorOwnedHandle IterateSorted(nint bin);
		
		[DllImport("Gst", EntryPoint = "gst_bin_iterate_sources")]
		public static extern IteratorOwnedHandle IterateSources(nint bin);
		
		[DllImport("Gst", EntryPoint = "gst_bin_recalculate_latency")]
		public static extern bool RecalculateLatency(nint bin);
		
		[DllImport("Gst", EntryPoint = "gst_bin_remove")]
		public static extern bool Remove(nint bin, nint element);
		
		[DllImport("Gst", EntryPoint = "gst_bin_set_suppressed_flags")]
		[VersionAttribute("1.10")]
		public static extern void SetSuppressedFlags(nint bin, ElementFlags flags);
		
		[DllImport("Gst", EntryPoint = "gst_bin_sync_children_states")]
		[VersionAttribute("1.6")]
		public static extern bool SyncChildrenStates(nint bin);
		
		/// <summary>
		/// A null name handle lets the native side pick a unique name for the new bin.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_bin_new")]
		public static extern nint New(GLib.Internal.NullableUtf8StringHandle name);
	}
}
