namespace Gst;

using System;
#if NETSTANDARD2_0_OR_GREATER || NET8_0_OR_GREATER
using System.Diagnostics.CodeAnalysis;
#endif

#nullable enable

public sealed class DeviceProviderClass
{
	public Gst.Internal.DeviceProviderClassOwnedHandle Handle { get; }

	public DeviceProviderClass(Gst.Internal.DeviceProviderClassOwnedHandle handle)
	{
		this.Handle = handle;
	}

	public DeviceProviderClass()
		: this(Gst.Internal.DeviceProviderClassOwnedHandle.Create())
	{
	}

	[Version("1.4")]
	public void AddMetadata(string key, string value)
	{
		using var keyOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(key);
		using var valueOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(value);
		Gst.Internal.DeviceProviderClass.AddMetadata(this.Handle, keyOwnedHandle, valueOwnedHandle);
	}

	[Version("1.4")]
	public void AddStaticMetadata(string key, string value)
	{
		using var keyOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(key);
		using var valueUnownedHandle = GLib.Internal.NonNullableUtf8StringUnownedHandle.Create(value);
		Gst.Internal.DeviceProviderClass.AddStaticMetadata(this.Handle, keyOwnedHandle, valueUnownedHandle);
	}

	[Version("1.4")]
	public string? GetMetadata(string key)
	{
		using var keyOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(key);
		var __result = Gst.Internal.DeviceProviderClass.GetMetadata(this.Handle, keyOwnedHandle);
		return __result.ConvertToString();
	}

	[Version("1.4")]
	public void SetMetadata(string longname, string classification, string description, string author)
	{
		using var longnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(longname);
		using var classificationOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(classification);
		using var descriptionOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(description);
		using var authorOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(author);
		Gst.Internal.DeviceProviderClass.SetMetadata(this.Handle, longnameOwnedHandle, classificationOwnedHandle, descriptionOwnedHandle, authorOwnedHandle);
	}

	[Version("1.4")]
	public void SetStaticMetadata(string longname, string classification, string description, string author)
	{
		using var longnameUnownedHandle = GLib.Internal.NonNullableUtf8StringUnownedHandle.Create(longname);
		using var classificationUnownedHandle = GLib.Internal.NonNullableUtf8StringUnownedHandle.Create(classification);
		using var descriptionUnownedHandle = GLib.Internal.NonNullableUtf8StringUnownedHandle.Create(description);
		using var authorUnownedHandle = GLib.Internal.NonNullableUtf8StringUnownedHandle.Create(author);
		Gst.Internal.DeviceProviderClass.SetStaticMetadata(this.Handle, longnameUnownedHandle, classificationUnownedHandle, descriptionUnownedHandle, authorUnownedHandle);
	}

	public bool Equals(DeviceProviderClass? other)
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

		return Equals(obj as DeviceProviderClass);
	}

	public override int GetHashCode()
		=> this.Handle.GetHashCode();
}
