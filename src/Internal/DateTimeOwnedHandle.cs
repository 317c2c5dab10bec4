/*
 * Owns a boxed DateTime pointer. FromUnowned takes a boxed copy of a borrowed pointer so that this
 * handle may free it, and ReleaseHandle frees it through the same boxed type.
 */
using System;
 using GLib; 

namespace Gst.Internal {
	using System;
	
	public class DateTimeOwnedHandle : DateTimeHandle {
	
		internal DateTimeOwnedHandle()
			: base(true) { }
	
		public DateTimeOwnedHandle(IntPtr ptr)
			: base(true)
		{
			SetHandle(ptr);
		}
	
		public static DateTimeOwnedHandle FromUnowned(IntPtr ptr) {
			return new DateTimeOwnedHandle(GObject.Internal.Functions.BoxedCopy((GObject.Type) DateTime.GetGType(), ptr));
		}
	
		internal void SetMemoryPressure()
		{
		}
	
		protected override bool ReleaseHandle()
		{
			GObject.Internal.Functions.BoxedFree((GObject.Type) DateTime.GetGType(), handle);
			return true;
		}
	}
}
