/*
 * Wraps native pointers to a message bus's class structure in SafeHandle
 * types and reads single members out of them. Every getter first rejects a closed or zero handle,
 * then copies the whole structure with Marshal.PtrToStructure and returns one member, so each call
 * reads native memory again. Equality and hashing use only the native address. All types are
 * abstract and leave ReleaseHandle to subclasses.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal;

public abstract class BusClassHandle : SafeHandle
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected BusClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	public ObjectClassData GetParentClass()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		// As with the buffer pool getters, each call copies the whole bus class structure and
		// keeps one member.
		var data = Marshal.PtrToStructure<BusClassData>(handle);
		return data.ParentClass;
	}

	public BusClassData.MessageCallback GetMessage()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<BusClassData>(handle);
		return data.Message;
	}

	public BusClassData.SyncMessageCallback GetSyncMessage()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<BusClassData>(handle);
		return data.SyncMessage;
	}

	public bool Equals(BusClassHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		// Same address rule as the buffer pool handle: wrappers over one bus class structure
		// compare equal.
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is BusClassHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		// Kept consistent with Equals by hashing only the address.
		return handle.GetHashCode();
	}
}

public abstract class BusClassArrayHandle : SafeHandle
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected BusClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}
}
