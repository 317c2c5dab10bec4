/*
 * Wraps native sample pointers in SafeHandles, and only the owned variant releases its pointer.
 * Owned handles made by FromUnowned or OwnedCopy take a boxed copy through the sample GType. Each
 * owned handle is released with the matching boxed free, while the unowned variant only stores a
 * pointer.
 */
using System;

namespace Gst.Internal {
	public class SampleUnownedHandle : SampleHandle {
		static SampleUnownedHandle nullHandle;
		/// <summary>
		/// Built by the parameterless constructor, so its pointer stays IntPtr.Zero and IsInvalid
		/// is true.
		/// </summary>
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

		public static SampleOwnedHandle FromUnowned (nint ptr)
		{
			// BoxedCopy dispatches to the copy function registered for the sample GType, and
			// ReleaseHandle uses BoxedFree with the same type, so the two stay paired.
			return new SampleOwnedHandle (GObject.Internal.Functions.BoxedCopy ((GObject.Type) Sample.GetGType (), ptr));
		}
		internal void SetMemoryPressure () {}

		protected override bool ReleaseHandle ()
		{
			GObject.Internal.Functions.BoxedFree ((GObject.Type) Sample.GetGType (), handle);
			return true;
		}
	}
}

namespace Gst.Internal
{
using System;
using System.Runtime.InteropServices;
#nullable enable
/// <summary>
/// Base of the native Sample handles; equality and hashing use the native address only.
/// </summary>
public abstract class SampleHandle : SafeHandle, IEquatable<SampleHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected SampleHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// Both copies go through the boxed copy of the Sample GType; only the wrapper differs in who frees it.
	/// </summary>
	public SampleOwnedHandle OwnedCopy()
	{
		return new SampleOwnedHandle(GObject.Internal.Functions.BoxedCopy(Gst.Sample.GetGType(), handle));
	}

	public SampleUnownedHandle UnownedCopy()
	{
		// Makes the same boxed copy as OwnedCopy, but the unowned wrapper does not free it on
		// disposal.
		return new SampleUnownedHandle(GObject.Internal.Functions.BoxedCopy(Gst.Sample.GetGType(), handle));
	}

	public bool Equals(SampleHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		// The result of OwnedCopy compares equal to its source only if BoxedCopy returned the same
		// address.
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is SampleHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
#nullable restore
}
