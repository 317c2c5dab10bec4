using System;

namespace Gst.Internal {
	/// <summary>
	/// Borrowed pointer to private registry data; it is never released here.
	/// </summary>
	public class RegistryPrivateUnownedHandle : RegistryPrivateHandle {
		static RegistryPrivateUnownedHandle nullHandle;
		public static RegistryPrivateUnownedHandle NullHandle {
			get {
				if (nullHandle is null)
					nullHandle = new RegistryPrivateUnownedHandle ();
				return nullHandle!;
			}
		}
		internal RegistryPrivateUnownedHandle () : base (false)
			{ }
		public RegistryPrivateUnownedHandle (nint ptr)  : base (false)
		{
			SetHandle (ptr);
		}


		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	public class RegistryPrivateOwnedHandle : RegistryPrivateHandle {

		internal RegistryPrivateOwnedHandle () : base (true)
			{} 

		public RegistryPrivateOwnedHandle (nint ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// This data can be neither copied nor freed, so both operations throw.
		/// </summary>
		public static RegistryPrivateOwnedHandle FromUnowned (nint ptr)
		{
			throw new NotSupportedException ("Can't create a copy of this handle");
		}
		protected override bool ReleaseHandle ()
		{
			throw new NotSupportedException ("Can't free this handle");
		}
	}
}
