/*
 * Wraps a native static pad template pointer that something else owns, and keeps one shared
 * zero-pointer instance for absent values.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Borrows a native StaticPadTemplate; releasing it is a programming error.
/// </summary>
public class StaticPadTemplateUnownedHandle : StaticPadTemplateHandle
{
	private static StaticPadTemplateUnownedHandle? nullHandle;
	/// <summary>
	/// The instance is created on first access and then reused, so every caller gets the same
	/// zero-pointer handle.
	/// </summary>
	public static StaticPadTemplateUnownedHandle NullHandle => nullHandle ??= new StaticPadTemplateUnownedHandle();

	internal StaticPadTemplateUnownedHandle() : base(false)
	{
	}

	public StaticPadTemplateUnownedHandle(IntPtr ptr) : base(false)
	{
		SetHandle(ptr);
	}

	/// <summary>
	/// With ownsHandle false, SafeHandle does not call this on dispose; the throw catches any other
	/// attempt to free the borrowed pointer.
	/// </summary>
	protected override bool ReleaseHandle()
	{
		throw new Exception("UnownedHandle must not be freed");
	}
}
