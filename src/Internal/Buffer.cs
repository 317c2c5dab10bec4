/*
 * Declares the gst_buffer_* entry points and two adapters that let a managed BufferForeachMetaFunc
 * be passed to native code. Handle types in each signature record ownership: results wrapped in
 * owned handles are released through that handle, while unowned results borrow memory the buffer
 * still holds. Each adapter turns the native buffer pointer into a Gst.Buffer, calls the managed
 * callback and writes the returned meta's pointer to the out parameter. Any exception is reported
 * through UnhandledException and then rethrown. The async adapter keeps itself alive with a
 * GCHandle until its first call; the call adapter needs its caller to keep it referenced.
 */
namespace Gst.Internal {
	using System;
	using GLib;
	using GObject;
	using System.Runtime.InteropServices;
	
	public class Buffer {
		[DllImport("Gst", EntryPoint = "gst_buffer_new")]
		public static extern BufferOwnedHandle New();
		
		/// <summary>
		/// allocator and params select how the backing memory is allocated; size is the number of
		/// bytes to allocate.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_new_allocate")]
		public static extern BufferOwnedHandle NewAllocate(nint allocator, nuint size, AllocationParamsHandle @params);
		
		/// <summary>
		/// gst_buffer_new_memdup copies the bytes into new memory, so the managed source need not
		/// outlive the buffer.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_new_memdup")]
		[VersionAttribute("1.20")]
		public static extern BufferOwnedHandle NewMemdup(ref byte data, nuint size);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_new_wrapped")]
		public static extern BufferOwnedHandle NewWrapped(ref byte data, nuint size);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_new_wrapped_bytes")]
		[VersionAttribute("1.16")]
		public static extern BufferOwnedHandle NewWrappedBytes(GLib.Internal.BytesHandle bytes);
		
		/// <summary>
		/// maxsize is the full size of the data, while offset and size select the visible region
		/// inside it. notify is called with userData once the memory is released.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_new_wrapped_full")]
		public static extern BufferOwnedHandle NewWrappedFull(MemoryFlags flags, ref byte data, nuint maxsize, nuint offset, nuint size, nint userData, GLib.Internal.DestroyNotify notify);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_get_type")]
		public static extern nuint GetGType();
		
		/// <summary>
		/// Maximum number of memory blocks a single buffer can hold before blocks get merged.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_get_max_memory")]
		[VersionAttribute("1.2")]
		public static extern uint GetMaxMemory();
		
		[DllImport("Gst", EntryPoint = "gst_buffer_add_custom_meta")]
		[VersionAttribute("1.20")]
		public static extern CustomMetaUnownedHandle AddCustomMeta(BufferHandle buffer, GLib.Internal.NonNullableUtf8StringHandle name);
		
		/// <summary>
		/// The meta belongs to the buffer, which is why an unowned handle is returned.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_add_meta")]
		public static extern MetaUnownedHandle AddMeta(BufferHandle buffer, MetaInfoHandle info, nint @params);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_add_parent_buffer_meta")]
		[VersionAttribute("1.6")]
		public static extern ParentBufferMetaUnownedHandle AddParentBufferMeta(BufferHandle buffer, BufferHandle @ref);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_add_protection_meta")]
		[VersionAttribute("1.6")]
		public static extern ProtectionMetaUnownedHandle AddProtectionMeta(BufferHandle buffer, StructureUnownedHandle info);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_add_reference_timestamp_meta")]
		[VersionAttribute("1.14")]
		public static extern ReferenceTimestampMetaUnownedHandle AddReferenceTimestampMeta(BufferHandle buffer, CapsHandle reference, ClockTime timestamp, ClockTime duration);
		
		/// <summary>
		/// gst_buffer_append takes ownership of both input buffers and returns the combined buffer
		/// as a new reference.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_append")]
		public static extern BufferOwnedHandle Append(BufferUnownedHandle buf1, BufferUnownedHandle buf2);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_append_memory")]
		public static extern void AppendMemory(BufferHandle buffer, MemoryUnownedHandle mem);
		
		/// <summary>
		/// Appends the region of buf2 given by offset and size; a size of -1 means through the end
		/// of buf2.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_append_region")]
		public static extern BufferOwnedHandle AppendRegion(BufferUnownedHandle buf1, BufferUnownedHandle buf2, nint offset, nint size);
		
		/// <summary>
		/// Makes a shallow copy that shares memory blocks with buf; CopyDeep also copies the memory
		/// contents.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_copy")]
		public static extern BufferOwnedHandle Copy(BufferHandle buf);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_copy_deep")]
		[VersionAttribute("1.6")]
		public static extern BufferOwnedHandle CopyDeep(BufferHandle buf);
		
		/// <summary>
		/// flags choose which parts of src (flags, timestamps, meta, memory) are copied into dest,
		/// starting at offset in src.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_copy_into")]
		public static extern bool CopyInto(BufferHandle dest, BufferHandle src, BufferCopyFlags flags, nuint offset, nuint size);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_copy_region")]
		public static extern BufferOwnedHandle CopyRegion(BufferHandle parent, BufferCopyFlags flags, nuint offset, nuint size);
		
		/// <summary>
		/// Copies up to size bytes from offset into dest and returns how many bytes were actually
		/// copied, which is fewer near the end of the buffer.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_extract")]
		public static extern nuint Extract(BufferHandle buffer, nuint offset, ref byte dest, nuint size);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_extract_dup")]
		[VersionAttribute("1.0.10")]
		public static extern void ExtractDup(BufferHandle buffer, nuint offset, nuint size, out byte[] dest, out nuint destSize);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_fill")]
		public static extern nuint Fill(BufferHandle buffer, nuint offset, ref byte src, nuint size);
		
		/// <summary>
		/// On success, idx and length name the memory blocks that cover offset..offset+size, and
		/// skip is the byte offset into the first of those blocks.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_find_memory")]
		public static extern bool FindMemory(BufferHandle buffer, nuint offset, nuint size, out uint idx, out uint length, out nuint skip);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_foreach_meta")]
		public static extern bool ForeachMeta(BufferHandle buffer, BufferForeachMetaFunc func, nint userData);
		
		/// <summary>
		/// Merges all blocks into one memory and returns a new reference, hence the owned handle.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_get_all_memory")]
		public static extern MemoryOwnedHandle GetAllMemory(BufferHandle buffer);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_get_custom_meta")]
		[VersionAttribute("1.20")]
		public static extern CustomMetaUnownedHandle GetCustomMeta(BufferHandle buffer, GLib.Internal.NonNullableUtf8StringHandle name);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_get_flags")]
		[VersionAttribute("1.10")]
		public static extern BufferFlags GetFlags(BufferHandle buffer);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_get_memory")]
		public static extern MemoryOwnedHandle GetMemory(BufferHandle buffer, uint idx);
		
		/// <summary>
		/// A length of -1 covers every block from idx to the last one. The other *Range calls use
		/// the same convention.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_get_memory_range")]
		public static extern MemoryOwnedHandle GetMemoryRange(BufferHandle buffer, uint idx, int length);
		
		/// <summary>
		/// Returns the first meta of the given API type, or null if the buffer has none.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_get_meta")]
		public static extern MetaUnownedHandle GetMeta(BufferHandle buffer, GObject.Type api);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_get_n_meta")]
		[VersionAttribute("1.14")]
		public static extern uint GetNMeta(BufferHandle buffer, GObject.Type apiType);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_get_reference_timestamp_meta")]
		[VersionAttribute("1.14")]
		public static extern ReferenceTimestampMetaUnownedHandle GetReferenceTimestampMeta(BufferHandle buffer, CapsHandle reference);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_get_size")]
		public static extern nuint GetSize(BufferHandle buffer);
		
		/// <summary>
		/// Returns the total size and writes the offset into the first block and the maximum size
		/// across all blocks.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_get_sizes")]
		public static extern nuint GetSizes(BufferHandle buffer, out nuint offset, out nuint maxsize);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_get_sizes_range")]
		public static extern nuint GetSizesRange(BufferHandle buffer, uint idx, int length, out nuint offset, out nuint maxsize);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_has_flags")]
		[VersionAttribute("1.10")]
		public static extern bool HasFlags(BufferHandle buffer, BufferFlags flags);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_insert_memory")]
		public static extern void InsertMemory(BufferHandle buffer, int idx, MemoryUnownedHandle mem);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_is_all_memory_writable")]
		[VersionAttribute("1.4")]
		public static extern bool IsAllMemoryWritable(BufferHandle buffer);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_is_memory_range_writable")]
		[VersionAttribute("1.4")]
		public static extern bool IsMemoryRangeWritable(BufferHandle buffer, uint idx, int length);
		
		/// <summary>
		/// state carries the position between calls. The call returns null once every meta has been
		/// visited.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_iterate_meta")]
		public static extern MetaUnownedHandle IterateMeta(BufferHandle buffer, out nint state);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_iterate_meta_filtered")]
		[VersionAttribute("1.12")]
		public static extern MetaUnownedHandle IterateMetaFiltered(BufferHandle buffer, out nint state, GObject.Type metaApiType);
		
		/// <summary>
		/// Fills info with a pointer to the data. Each successful Map must be paired with Unmap on
		/// the same info, which releases the mapping.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_map")]
		public static extern bool Map(BufferHandle buffer, MapInfoOwnedHandle info, MapFlags flags);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_map_range")]
		public static extern bool MapRange(BufferHandle buffer, uint idx, int length, MapInfoOwnedHandle info, MapFlags flags);
		
		/// <summary>
		/// Returns 0 when the size bytes at offset equal mem.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_memcmp")]
		public static extern int Memcmp(BufferHandle buffer, nuint offset, ref byte mem, nuint size);
		
		/// <summary>
		/// Returns the number of bytes actually set, which can be fewer than size near the end of
		/// the buffer.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_memset")]
		public static extern nuint Memset(BufferHandle buffer, nuint offset, byte val, nuint size);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_n_memory")]
		public static extern uint NMemory(BufferHandle buffer);
		
		/// <summary>
		/// Returns a block without adding a reference, so it is unowned and valid only while the
		/// buffer keeps it; GetMemory returns a new reference instead.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_peek_memory")]
		public static extern MemoryUnownedHandle PeekMemory(BufferHandle buffer, uint idx);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_prepend_memory")]
		public static extern void PrependMemory(BufferHandle buffer, MemoryUnownedHandle mem);
		
		/// <summary>
		/// Adds a reference and wraps it in an owned handle that releases that reference.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_ref")]
		public static extern BufferOwnedHandle Ref(BufferHandle buf);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_remove_all_memory")]
		public static extern void RemoveAllMemory(BufferHandle buffer);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_remove_memory")]
		public static extern void RemoveMemory(BufferHandle buffer, uint idx);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_remove_memory_range")]
		public static extern void RemoveMemoryRange(BufferHandle buffer, uint idx, int length);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_remove_meta")]
		public static extern bool RemoveMeta(BufferHandle buffer, MetaHandle meta);
		
		/// <summary>
		/// Replaces every block with mem; the buffer takes ownership of mem.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_replace_all_memory")]
		public static extern void ReplaceAllMemory(BufferHandle buffer, MemoryUnownedHandle mem);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_replace_memory")]
		public static extern void ReplaceMemory(BufferHandle buffer, uint idx, MemoryUnownedHandle mem);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_replace_memory_range")]
		public static extern void ReplaceMemoryRange(BufferHandle buffer, uint idx, int length, MemoryUnownedHandle mem);
		
		/// <summary>
		/// The signed offset lets the visible start move backward into unused space. A size of -1
		/// keeps the end fixed and adjusts only the offset.
		/// </summary>
		[DllImport("Gst", EntryPoint = "gst_buffer_resize")]
		public static extern void Resize(BufferHandle buffer, nint offset, nint size);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_resize_range")]
		public static extern bool ResizeRange(BufferHandle buffer, uint idx, int length, nint offset, nint size);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_set_flags")]
		[VersionAttribute("1.10")]
		public static extern bool SetFlags(BufferHandle buffer, BufferFlags flags);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_set_size")]
		public static extern void SetSize(BufferHandle buffer, nint size);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_unmap")]
		public static extern void Unmap(BufferHandle buffer, MapInfoHandle info);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_unref")]
		public static extern void Unref(BufferUnownedHandle buf);
		
		[DllImport("Gst", EntryPoint = "gst_buffer_unset_flags")]
		[VersionAttribute("1.10")]
		public static extern bool UnsetFlags(BufferHandle buffer, BufferFlags flags);
	}
	
	/// <summary>
	/// Adapter for a callback that native code may call after the registering call returns.
	/// </summary>
	public class BufferForeachMetaFuncAsyncHandler {
		private Gst.BufferForeachMetaFunc managedCallback;
		/// <summary>
		/// Roots this adapter, and with it NativeCallback, so the GC keeps them alive while native
		/// code holds the function pointer.
		/// </summary>
		private GCHandle gch;
		public BufferForeachMetaFunc NativeCallback;
		
		public BufferForeachMetaFuncAsyncHandler(Gst.BufferForeachMetaFunc managed)
		{
			this.managedCallback = managed;
			gch = GCHandle.Alloc (this);
			NativeCallback = async_cb;
		}
		
		/// <summary>
		/// Wraps the native buffer as a Gst.Buffer, calls the managed callback and writes the
		/// meta's pointer through UnownedCopy. It frees the GCHandle after the first completed
		/// call. If the callback leaves meta null, the resulting exception takes the catch path.
		/// </summary>
		private bool async_cb(nint buffer, out nint metaNative, nint userData)
		{
			try {
				var buffer_ = new Gst.Buffer (BufferOwnedHandle.FromUnowned (buffer));
				Gst.Meta meta;
				bool __result = managedCallback (buffer_, out meta);
				metaNative = meta.Handle.UnownedCopy ().DangerousGetHandle ();
				gch.Free ();
				return __result;
			} catch (Exception e) {
				UnhandledException.Raise(e);
				throw;
			}
		}
	}
	
	/// <summary>
	/// Adapter for callbacks made only during the native call. No GCHandle is taken, so the caller
	/// must keep this object referenced until that call returns.
	/// </summary>
	public class BufferForeachMetaFuncCallHandler {
		private Gst.BufferForeachMetaFunc managedCallback;
		public BufferForeachMetaFunc NativeCallback;
		
		public BufferForeachMetaFuncCallHandler(Gst.BufferForeachMetaFunc managed)
		{
			this.managedCallback = managed;
			NativeCallback = call_cb;
		}
		
		/// <summary>
		/// Same steps as the async adapter, except that no GCHandle is freed, so this adapter can
		/// be called any number of times.
		/// </summary>
		private bool call_cb(nint buffer, out nint metaNative, nint userData)
		{
			try {
				var buffer_ = new Gst.Buffer (BufferOwnedHandle.FromUnowned (buffer));
				Gst.Meta meta;
				bool __result = managedCallback (buffer_, out meta);
				metaNative = meta.Handle.UnownedCopy ().DangerousGetHandle ();
				return __result;
			} catch (Exception e) {
				// Reports the exception through UnhandledException and then rethrows it, as the
				// async adapter does.
				UnhandledException.Raise(e);
				throw;
			}
		}
	}
}
