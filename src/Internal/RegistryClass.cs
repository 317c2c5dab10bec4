/*
 * Gives the registry class structure an empty managed type plus array handles for it. Reading a
 * native array copies each element with RegistryClassUnownedHandle.Copy, which makes a byte
 * duplicate that the resulting RegistryClass frees itself. Building an array packs the bytes of
 * each managed object's struct into a single GLib block owned by the returned handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	public class RegistryClass {
	}

	public class RegistryClassArrayUnownedHandle : RegistryClassArrayHandle {
		static RegistryClassArrayUnownedHandle nullHandle;
		public static RegistryClassArrayUnownedHandle NullHandle {
			get {
				if (nullHandle is null)
					nullHandle = new RegistryClassArrayUnownedHandle ();
				return nullHandle!;
			}
		}
		internal RegistryClassArrayUnownedHandle () : base (false)
			{ }

		readonly int length;
		public RegistryClassArrayUnownedHandle (nint ptr, int length) : base (false)
		{
			this.length = length;
			SetHandle (ptr);
		}

		public Gst.RegistryClass [] ToArray (int length)
		{
			return ToNullableArray (length) ?? throw new InvalidOperationException ("Handle is invalid");
		}

		public Gst.RegistryClass []? ToNullableArray (int length)
		{
			if (IsInvalid)
				return null;

			var array = new Gst.RegistryClass [length];
			var ptr = handle;
			for (var i = 0; i < length; i++) {
				var owned = new RegistryClassUnownedHandle (ptr).Copy ();
				array [i] = new Gst.RegistryClass (owned);
				ptr += Marshal.SizeOf<RegistryClassData>();
			}

			return array;
		}

		/// <summary>
		/// The base is built with ownsHandle false, so SafeHandle does not call this on dispose; it
		/// throws only if invoked directly.
		/// </summary>
		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class RegistryClassArrayOwnedHandle : RegistryClassArrayHandle {

		RegistryClassArrayOwnedHandle (nint ptr) : base (true)
		{
			SetHandle (ptr);
		}

		public static unsafe RegistryClassArrayOwnedHandle Create (Gst.RegistryClass [] data)
		{

			var type_size = Marshal.SizeOf<RegistryClassData>();

			// MallocN sizes the block as element count times struct size, and dest++ then advances
			// one struct per element.
			var ptr = (RegistryClassData*) GLib.Functions.MallocN ((nuint) data.Length, (nuint) type_size);
			var dest = ptr;
			for (var i = 0; i < data.Length; i++) {
				var src = (RegistryClassData*) data [i].Handle.DangerousGetHandle ();
				System.Buffer.MemoryCopy (src, dest, type_size, type_size);
				dest++;
			}

			return new RegistryClassArrayOwnedHandle  ((nint)ptr);
		}

		protected override bool ReleaseHandle ()
        	{
        		GLib.Functions.Free (handle);
			return true;
		}
	}
}
