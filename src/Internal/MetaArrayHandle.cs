using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native Meta array handles; they define only validity.
/// </summary>
public abstract class MetaArrayHandle : SafeHandle
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected MetaArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}
}
