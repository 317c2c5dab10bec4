using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// A StaticPadTemplate allocated from managed code with the GLib allocator and zero-initialised from a default StaticPadTemplateData.
/// </summary>
public class StaticPadTemplateManagedHandle : StaticPadTemplateOwnedHandle
{
	private StaticPadTemplateManagedHandle(IntPtr handle) : base(handle)
	{
	}

	public static StaticPadTemplateManagedHandle Create()
	{
		var ptr = GLib.Functions.Malloc((UIntPtr)Marshal.SizeOf<StaticPadTemplateData>());
		Marshal.StructureToPtr(new StaticPadTemplateData(), ptr, false);
		return new StaticPadTemplateManagedHandle(ptr);
	}

	protected override bool ReleaseHandle()
	{
		GLib.Functions.Free(handle);
		return true;
	}
}
