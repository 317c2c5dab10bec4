using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the handles to a GstEvent: invalid when zero, compared by native address.
	/// </summary>
	public abstract class EventHandle : SafeHandle, IEquatable<EventHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected EventHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public EventOwnedHandle OwnedCopy ()
		{
			return new EventOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Event.GetGType (), handle));
		}

		public EventUnownedHandle UnownedCopy ()
		{
			return new EventUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Event.GetGType (), handle));
		}

		public bool Equals (EventHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is EventHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Base of the handles to a native array of GstEvent structures; only validity is defined here.
	/// </summary>
	public abstract class EventArrayHandle : SafeHandle {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected EventArrayHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}
	}
}
