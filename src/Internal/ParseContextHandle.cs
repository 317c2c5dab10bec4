using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Base of the ParseContext handles: invalid when zero, compared by native address. Copies go through
	/// the boxed type, which for a mini object takes a new reference.
	/// </summary>
	public abstract class ParseContextHandle : SafeHandle, IEquatable<ParseContextHandle> {
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected ParseContextHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		public ParseContextOwnedHandle OwnedCopy ()
		{
			return new ParseContextOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.ParseContext.GetGType (), handle));
		}

		public ParseContextUnownedHandle UnownedCopy ()
		{
			return new ParseContextUnownedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.ParseContext.GetGType (), handle));
		}

		public bool Equals (ParseContextHandle? other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals (other.handle);
		}

		public override bool Equals (object? obj)
		{
			return ReferenceEquals (this, obj) || obj is ParseContextHandle other && Equals (other);
		}

		public override int GetHashCode () => handle.GetHashCode ();
	}

	/// <summary>
	/// Non-owning ParseContext handle; releasing it is a programming error.
	/// </summary>
	public class ParseContextUnownedHandle : ParseContextHandle {
		private static ParseContextUnownedHandle? nullHandle;
		public static ParseContextUnownedHandle NullHandle => nullHandle ??= new ParseContextUnownedHandle ();

		internal ParseContextUnownedHandle () : base (false)
		{
		}

		public ParseContextUnownedHandle (IntPtr ptr) : base (false)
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
	public class ParseContextOwnedHandle : ParseContextHandle {
		internal ParseContextOwnedHandle () : base (true)
		{
		}

		public ParseContextOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		/// <summary>
		/// Takes a boxed copy, so the caller keeps its own pointer and reference.
		/// </summary>
		public static ParseContextOwnedHandle FromUnowned (IntPtr ptr)
		{
			return new ParseContextOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Gst.Internal.ParseContext.GetGType (), ptr));
		}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) Gst.Internal.ParseContext.GetGType (), handle);
			return true;
		}
	}
}
