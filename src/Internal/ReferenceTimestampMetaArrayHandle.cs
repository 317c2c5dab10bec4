using System;
using System.Runtime.InteropServices;
using static GLib.AbiStructExtension;
using static GLib.AbiCustomStructExtension;

namespace Gst.Internal
{
/// <summary>
/// Handle for a native array of reference-timestamp metadata. A zero address is treated as invalid
/// and so never as a usable array.
/// </summary>
public abstract class ReferenceTimestampMetaArrayHandle : SafeHandle
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	/// <summary>
	/// Construct a <see cref="ReferenceTimestampMetaArrayHandle"/>
	/// </summary>
	/// <param name="ownsHandle">Whether the constructed handle owns the handle</param>
	protected ReferenceTimestampMetaArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}
}
}
