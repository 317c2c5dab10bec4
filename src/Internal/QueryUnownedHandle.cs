using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native Query; releasing it is a programming error.
/// </summary>
public class QueryUnownedHandle : QueryHandle
{
	private static QueryUnownedHandle? nullHandle;
	public static QueryUnownedHandle NullHandle => nullHandle ??= new QueryUnownedHandle();

	internal QueryUnownedHandle() : base(false)
	{
	}

	public QueryUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
