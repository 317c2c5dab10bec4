/*
 * Wraps native pointers to a buffer pool's class structure in SafeHandle
 * types and reads single members out of them. Every getter first rejects a closed or zero handle,
 * then copies the whole structure with Marshal.PtrToStructure and returns one member, so each call
 * reads native memory again. Equality and hashing use only the native address. All types are
 * abstract and leave ReleaseHandle to subclasses.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal;

public abstract class BufferPoolClassHandle : SafeHandle
{
	/// <summary>
	/// Zero is the only invalid value, matching the IntPtr.Zero given to the base constructor;
	/// sealing stops subclasses from changing what the getters' guard means.
	/// </summary>
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	/// <summary>
	/// The handle starts at zero, so it is invalid until a subclass or the marshaller sets it;
	/// ownsHandle tells SafeHandle whether to call ReleaseHandle on dispose or finalization.
	/// </summary>
	protected BufferPoolClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	public ObjectClassData GetObjectClass()
	{
		// The check runs before the read, so a disposed or never-set handle throws instead of
		// dereferencing its pointer.
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		// The full structure is copied even though only one member is kept, and the copy is then
		// dropped.
		var data = Marshal.PtrToStructure<BufferPoolClassData>(handle);
		return data.ObjectClass;
	}

	public BufferPoolClassData.GetOptionsCallback GetGetOptions()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<BufferPoolClassData>(handle);
		return data.GetOptions;
	}

	public BufferPoolClassData.SetConfigCallback GetSetConfig()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<BufferPoolClassData>(handle);
		return data.SetConfig;
	}

	public BufferPoolClassData.StartCallback GetStart()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<BufferPoolClassData>(handle);
		return data.Start;
	}

	public BufferPoolClassData.StopCallback GetStop()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<BufferPoolClassData>(handle);
		return data.Stop;
	}

	public BufferPoolClassData.AcquireBufferCallback GetAcquireBuffer()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<BufferPoolClassData>(handle);
		return data.AcquireBuffer;
	}

	public BufferPoolClassData.AllocBufferCallback GetAllocBuffer()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<BufferPoolClassData>(handle);
		return data.AllocBuffer;
	}

	public BufferPoolClassData.ResetBufferCallback GetResetBuffer()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<BufferPoolClassData>(handle);
		return data.ResetBuffer;
	}

	public BufferPoolClassData.ReleaseBufferCallback GetReleaseBuffer()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<BufferPoolClassData>(handle);
		return data.ReleaseBuffer;
	}

	public BufferPoolClassData.FreeBufferCallback GetFreeBuffer()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<BufferPoolClassData>(handle);
		return data.FreeBuffer;
	}

	public BufferPoolClassData.FlushStartCallback GetFlushStart()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<BufferPoolClassData>(handle);
		return data.FlushStart;
	}

	public BufferPoolClassData.FlushStopCallback GetFlushStop()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<BufferPoolClassData>(handle);
		return data.FlushStop;
	}

	public bool Equals(BufferPoolClassHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		// Compares raw addresses, so two distinct wrapper objects over the same structure are
		// equal.
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		// Null and objects of other types fail the pattern test and give false; the typed overload
		// does the address comparison.
		return obj is BufferPoolClassHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		// Hashes the same address that Equals compares, so equal handles get equal hash codes.
		return handle.GetHashCode();
	}
}

public abstract class BufferPoolClassArrayHandle : SafeHandle
{
	/// <summary>
	/// The array handles define only validity and expose no readers.
	/// </summary>
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	protected BufferPoolClassArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}
}
