/*
 * Wraps a native query that this handle owns: FromUnowned takes its own copy through the boxed
 * copy registered for the query GType, and ReleaseHandle returns it through the matching boxed
 * free.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Owns a native Query and releases it on dispose.
/// </summary>
public class QueryOwnedHandle : QueryHandle
{
	internal QueryOwnedHandle() : base(true)
	{
	}

	/// <summary>
	/// Takes ownership of ptr without copying, so the caller must not free it afterwards.
	/// </summary>
	public QueryOwnedHandle(IntPtr ptr) : base(true)
	{
		SetHandle(ptr);
	}

	public static QueryOwnedHandle FromUnowned(IntPtr ptr)
	{
		return new QueryOwnedHandle(GObject.Internal.Functions.BoxedCopy(Gst.Query.GetGType(), ptr));
	}

	internal void SetMemoryPressure()
	{
	}

	protected override bool ReleaseHandle()
	{
		GObject.Internal.Functions.BoxedFree(Gst.Query.GetGType(), handle);
		return true;
	}
}
