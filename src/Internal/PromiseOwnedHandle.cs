using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

	/// <summary>
	/// Non-owning Promise handle; releasing it is a programming error.
	/// </summary>
	public class PromiseUnownedHandle : PromiseHandle {
		private static PromiseUnownedHandle? nullHandle;
		public static PromiseUnownedHandle NullHandle => nullHandle ??= new PromiseUnownedHandle ();

		internal PromiseUnownedHandle () : base (false)
		{
		}

		public PromiseUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	/// <summary>
	/// Owns one reference and releases it through the boxed free of the type.
	/// </summary>
	public class PromiseOwnedHandle : PromiseHandle {
		internal PromiseOwnedHandle () : base (true)
		{
		}

		public PromiseOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Takes a boxed copy, so the caller keeps its own pointer and reference.
		/// </summary>
		public static PromiseOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new PromiseOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Promise.GetGType (), ptr));
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) Gst.Internal.Promise.GetGType (), handle);
			return true;
		}
	}
}
