using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the TagList handles: invalid when zero, compared by native address. Copies go through
	/// the boxed type, which for a mini object takes a new reference.
	/// </summary>
	public abstract class TagListHandle : SafeHandle, IEquatable<TagListHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected TagListHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public TagListOwnedHandle OwnedCopy ()
		{
			return new TagListOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.TagList.GetGType (), handle));
		}

		public TagListUnownedHandle UnownedCopy ()
		{
			return new TagListUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.TagList.GetGType (), handle));
		}

		public bool Equals (TagListHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is TagListHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Non-owning TagList handle; releasing it is a programming error.
	/// </summary>
	public class TagListUnownedHandle : TagListHandle {
		private static TagListUnownedHandle? nullHandle;
		public static TagListUnownedHandle NullHandle => nullHandle ??= new TagListUnownedHandle ();

		internal TagListUnownedHandle () : base (false)
		{
		}

		public TagListUnownedHandle (IntPtr ptr) : base (false)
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
	public class TagListOwnedHandle : TagListHandle {
		internal TagListOwnedHandle () : base (true)
		{
		}

		public TagListOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Takes a boxed copy, so the caller keeps its own pointer and reference.
		/// </summary>
		public static TagListOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new TagListOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.TagList.GetGType (), ptr));
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) Gst.Internal.TagList.GetGType (), handle);
			return true;
		}
	}
}
