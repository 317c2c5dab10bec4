/*
 * Moves reference-timestamp meta structures between native contiguous arrays and managed arrays,
 * and binds the native call that returns that meta's registration info. The unowned array handle
 * reads memory it never frees. ToNullableArray walks that memory one struct at a time and passes
 * each managed object its own copy. The owned handle works the other way: it packs the bytes of
 * several managed objects into one GLib block and frees that block as a whole when disposed.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	public class ReferenceTimestampMetaArrayUnownedHandle : ReferenceTimestampMetaArrayHandle {
		static ReferenceTimestampMetaArrayUnownedHandle nullHandle;
		public static ReferenceTimestampMetaArrayUnownedHandle NullHandle {
			get {
				if (nullHandle is null)
					nullHandle = new ReferenceTimestampMetaArrayUnownedHandle ();
				return nullHandle!;
			}
		}
		internal ReferenceTimestampMetaArrayUnownedHandle () : base (false)
			{ }

		readonly int length;
		public ReferenceTimestampMetaArrayUnownedHandle (nint ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public Gst.ReferenceTimestampMeta [] ToArray (int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		public Gst.ReferenceTimestampMeta []? ToNullableArray (int length)
		{
			if (IsInvalid)
				return null;

			// Element i is read at handle plus i times the marshalled struct size, so with a
			// 40-byte struct and a length of 3 the reads start at offsets 0, 40 and 80.
			var array = new Gst.ReferenceTimestampMeta [length];
			var ptr = handle;
			for (var i = 0; i < length; i++) {
				var owned = new ReferenceTimestampMetaUnownedHandle (ptr).Copy ();
				array [i] = new Gst.ReferenceTimestampMeta (owned);
				ptr += Marshal.SizeOf<ReferenceTimestampMetaData>();
			}

			return array;
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class ReferenceTimestampMetaArrayOwnedHandle : ReferenceTimestampMetaArrayHandle {

		ReferenceTimestampMetaArrayOwnedHandle (nint ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static unsafe ReferenceTimestampMetaArrayOwnedHandle Create (Gst.ReferenceTimestampMeta [] data)
		{

			var type_size = Marshal.SizeOf<ReferenceTimestampMetaData>();

			var ptr = (ReferenceTimestampMetaData*) GLib.Functions.MallocN ((nuint) data.Length, (nuint) type_size);
			var dest = ptr;
			for (var i = 0; i < data.Length; i++) {
				var src = (ReferenceTimestampMetaData*) data [i].Handle.DangerousGetHandle ();
				// Only each struct's own bytes are copied, so any pointers inside it are shared
				// with the source object rather than duplicated.
				System.Buffer.MemoryCopy (src, dest, type_size, type_size);
				dest++;
			}

			return new ReferenceTimestampMetaArrayOwnedHandle  ((nint)ptr);
		}

		protected override bool ReleaseHandle ()
        	{
        		GLib.Functions.Free (handle);
			return true;
		}
	}
}

namespace Gst.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw P/Invoke entry points for gst_reference_timestamp_meta_*.
	/// </summary>
	public partial class ReferenceTimestampMeta {

		[DllImport("Gst", EntryPoint = "gst_reference_timestamp_meta_get_info")]
		[Version("1.14")]
		public static extern Gst.Internal.MetaInfoUnownedHandle GetInfo();

	}
}
