using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native DebugCategory array handles; they define only validity.
/// </summary>
public abstract class DebugCategoryArrayHandle : SafeHandle
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected DebugCategoryArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}
}
