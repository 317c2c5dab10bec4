/*
 * Owns a native AtomicQueue boxed value. FromUnowned takes a boxed copy of a borrowed pointer, and
 * ReleaseHandle gives the pointer back to BoxedFree under the same GType.
 */
namespace Gst.Internal {
	using System;
	
	public class AtomicQueueOwnedHandle : AtomicQueueHandle {
		internal AtomicQueueOwnedHandle() : base (true) {
		}
		
		public AtomicQueueOwnedHandle(nint ptr) : base (true)
		{
			// The pointer is adopted as-is, with no copy, so the caller hands over ownership of
			// it.
			SetHandle (ptr);
		}
		
		public static AtomicQueueOwnedHandle FromUnowned(nint ptr)
		{
			return new AtomicQueueOwnedHandle(GObject.Internal.Functions.BoxedCopy ((GObject.Type) AtomicQueue.GetGType (), ptr));
		}
		
		internal void SetMemoryPressure()
		{
		}
		
		protected override bool ReleaseHandle()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) AtomicQueue.GetGType (), handle);
			return true;
		}
	}
}
