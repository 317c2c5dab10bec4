namespace Gst;

using System;
#if NETSTANDARD2_0_OR_GREATER || NET8_0_OR_GREATER
using System.Diagnostics.CodeAnalysis;
#endif

#nullable enable

public sealed class DeviceProviderFactoryClass
{
	public Gst.Internal.DeviceProviderFactoryClassOwnedHandle Handle { get; }

	public DeviceProviderFactoryClass(Gst.Internal.DeviceProviderFactoryClassOwnedHandle handle)
	{
		this.Handle = handle;
	}

	public bool Equals(DeviceProviderFactoryClass? other)
	{
		if (other is null)
			return false;

		if (ReferenceEquals(this, other))
			return true;

		return this.Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj))
			return true;

		return Equals(obj as DeviceProviderFactoryClass);
	}

	public override int GetHashCode()
		=> this.Handle.GetHashCode();
}
