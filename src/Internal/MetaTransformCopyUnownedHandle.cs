/*
 * Borrowed handle over MetaTransformCopyData that the runtime does not release, since ownsHandle
 * is false; reaching ReleaseHandle throws.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native MetaTransformCopy; releasing it is a programming error.
/// </summary>
public class MetaTransformCopyUnownedHandle : MetaTransformCopyHandle
{
	private static MetaTransformCopyUnownedHandle? nullHandle;
	/// <summary>
	/// Built on first use and then shared; its pointer stays zero, so IsInvalid is true for it.
	/// </summary>
	public static MetaTransformCopyUnownedHandle NullHandle => nullHandle ??= new MetaTransformCopyUnownedHandle();

	internal MetaTransformCopyUnownedHandle() : base(false)
	{
	}

	public MetaTransformCopyUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
