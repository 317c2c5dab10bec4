/*
 * Borrows a DateTime pointer owned elsewhere and never frees it. NullHandle lazily creates one
 * shared empty instance and caches it for callers that need an invalid handle.
 */
using System;
 using GLib; 

namespace Gst.Internal {
	using System;
	
	public class DateTimeUnownedHandle : DateTimeHandle {
		private static DateTimeUnownedHandle nullHandle;
		public static new DateTimeUnownedHandle NullHandle { get { return nullHandle ?? (nullHandle = new DateTimeUnownedHandle()); } }
	
		internal DateTimeUnownedHandle()
			: base(false) { }
	
		public DateTimeUnownedHandle(IntPtr ptr)
			: base(false)
		{
			SetHandle(ptr);
		}
	
		protected override bool ReleaseHandle()
		{
			throw new System.Exception("UnownedHandle must not be freed");
		}
	}
}
