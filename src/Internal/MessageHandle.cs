using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the Message handles: invalid when zero, compared by native address. Copies go through
	/// the boxed type, which for a mini object takes a new reference.
	/// </summary>
	public abstract class MessageHandle : SafeHandle, IEquatable<MessageHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected MessageHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public MessageOwnedHandle OwnedCopy ()
		{
			return new MessageOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Message.GetGType (), handle));
		}

		public MessageUnownedHandle UnownedCopy ()
		{
			return new MessageUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Message.GetGType (), handle));
		}

		public bool Equals (MessageHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is MessageHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Non-owning Message handle; releasing it is a programming error.
	/// </summary>
	public class MessageUnownedHandle : MessageHandle {
		private static MessageUnownedHandle? nullHandle;
		public static MessageUnownedHandle NullHandle => nullHandle ??= new MessageUnownedHandle ();

		internal MessageUnownedHandle () : base (false)
		{
		}

		public MessageUnownedHandle (IntPtr ptr) : base (false)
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
	public class MessageOwnedHandle : MessageHandle {
		internal MessageOwnedHandle () : base (true)
		{
		}

		public MessageOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Takes a boxed copy, so the caller keeps its own pointer and reference.
		/// </summary>
		public static MessageOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new MessageOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.Message.GetGType (), ptr));
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) Gst.Internal.Message.GetGType (), handle);
			return true;
		}
	}
}
