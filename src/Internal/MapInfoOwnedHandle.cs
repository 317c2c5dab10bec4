using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Non-owning MapInfo handle; releasing it is a programming error.
	/// </summary>
	public class MapInfoUnownedHandle : MapInfoHandle {
		private static MapInfoUnownedHandle? nullHandle;
		public static MapInfoUnownedHandle NullHandle => nullHandle ??= new MapInfoUnownedHandle ();

		internal MapInfoUnownedHandle () : base (false)
		{
		}

		public MapInfoUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Duplicates the structure's bytes into GLib memory that the returned handle owns.
		/// </summary>
		public MapInfoOwnedHandle Copy ()
		{
			return new MapInfoOwnedHandle (GLib.Functions.Memdup2 (handle, (nuint) Marshal.SizeOf<MapInfoData> ()));
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	/// <summary>
	/// Owns a GLib-allocated MapInfoData block and frees it with GLib.
	/// </summary>
	public class MapInfoOwnedHandle : MapInfoHandle {
		internal MapInfoOwnedHandle () : base (true)
		{
		}

		public MapInfoOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Allocates a zeroed block of the structure's size.
		/// </summary>
		public static MapInfoOwnedHandle Create ()
		{
			var ptr = GLib.Functions.Malloc ((nuint) Marshal.SizeOf<MapInfoData> ());
			Marshal.StructureToPtr (default (MapInfoData), ptr, false);
			return new MapInfoOwnedHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			GLib.Functions.Free (handle);
			return true;
		}
	}
}
