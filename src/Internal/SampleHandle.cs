using System;

namespace Gst.Internal {
	/// <summary>
	/// Borrowed sample pointer; the managed side never drops a reference through it.
	/// </summary>
	public class SampleUnownedHandle : SampleHandle {
		static SampleUnownedHandle nullHandle;
		public static SampleUnownedHandle NullHandle {
			get {
				if (nullHandle is null)
					nullHandle = new SampleUnownedHandle ();
				return nullHandle!;
			}
		}
		internal SampleUnownedHandle () : base (false)
			{ }
		public SampleUnownedHandle (nint ptr)  : base (false)
		{
			SetHandle (ptr);
		}


		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class SampleOwnedHandle : SampleHandle {

		internal SampleOwnedHandle () : base (true)
			{} 

		public SampleOwnedHandle (nint ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Takes its own reference through the boxed copy, so the caller's pointer remains the
		/// caller's to manage.
		/// </summary>
		public static SampleOwnedHandle FromUnowned (nint ptr)
		{
			return new SampleOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Sample.GetGType (), ptr));
		}
		internal void SetMemoryPressure () {}

		protected override bool ReleaseHandle ()
		{
			// Frees through the boxed type that matches the BoxedCopy used in FromUnowned.
			GObject.Internal.Functions.BoxedFree ((GObject.Type) Sample.GetGType (), handle);
			return true;
		}
	}
}
