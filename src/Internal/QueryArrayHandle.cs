using System;
using System.Runtime.InteropServices;
using static GLib.AbiStructExtension;
using static GLib.AbiCustomStructExtension;

namespace Gst.Internal
{
/// <summary>
/// Handle for a native array of queries. A zero address counts as invalid, so a null array can't be
/// used as a live handle.
/// </summary>
public abstract class QueryArrayHandle : SafeHandle
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	/// <summary>
	/// Construct a <see cref="QueryArrayHandle"/>
	/// </summary>
	/// <param name="ownsHandle">Whether the constructed handle owns the handle</param>
	protected QueryArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}
}
}
