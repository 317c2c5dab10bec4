namespace Gst;

using System;
#if NETSTANDARD2_0_OR_GREATER || NET8_0_OR_GREATER
using System.Diagnostics.CodeAnalysis;
#endif

#nullable enable

public class DoubleRange : GObject.Fundamental
{
	public DoubleRange(nint handle) : base(handle)
	{
	}
}
