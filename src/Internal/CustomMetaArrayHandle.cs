using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native CustomMeta array handles; they define only validity.
/// </summary>
public abstract class CustomMetaArrayHandle : SafeHandle
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected CustomMetaArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}
}
