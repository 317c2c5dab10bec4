/*
 * Gives field-level access to a native reference-timestamp meta structure through a SafeHandle,
 * where only a zero pointer is invalid. Each getter checks that the handle is open and non-zero,
 * copies the whole ReferenceTimestampMetaData layout out with Marshal.PtrToStructure and returns
 * one field. Each setter does the same read, changes one field and copies the full structure back.
 * Equality and the hash code both come from the raw pointer, so the two agree.
 */
using System;
using System.Runtime.InteropServices;
using static GLib.AbiStructExtension;
using static GLib.AbiCustomStructExtension;

namespace Gst.Internal
{
public abstract class ReferenceTimestampMetaHandle : SafeHandle
{
	/// <summary>
	/// Sealed, so subclasses cannot change which pointer values count as invalid.
	/// </summary>
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	/// <summary>
	/// Construct a <see cref="ReferenceTimestampMetaHandle"/>
	/// </summary>
	/// <param name="ownsHandle">Whether the constructed handle owns the handle</param>
	protected ReferenceTimestampMetaHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/* fields of ReferenceTimestampMeta */

	public MetaData GetParent()
	{
		if (IsClosed || IsInvalid)
		{
			throw new InvalidOperationException("Handle is closed or invalid");
		}
		var data = Marshal.PtrToStructure<ReferenceTimestampMetaData>(handle);
		return data.Parent;
	}

	public void SetParent(MetaData value)
	{
		if (IsClosed || IsInvalid)
		{
			throw new InvalidOperationException("Handle is closed or invalid");
		}
		var data = Marshal.PtrToStructure<ReferenceTimestampMetaData>(handle);
		data.Parent = value;
		// Writing back the full structure also rewrites the other three fields with the values
		// just read; false skips freeing the old contents first.
		Marshal.StructureToPtr(data, handle, false);
	}
	public nint GetReference()
	{
		if (IsClosed || IsInvalid)
		{
			throw new InvalidOperationException("Handle is closed or invalid");
		}
		var data = Marshal.PtrToStructure<ReferenceTimestampMetaData>(handle);
		// The reference field is handed back as a raw native-sized integer, with no further
		// marshalling.
		return data.Reference;
	}

	public void SetReference(nint value)
	{
		if (IsClosed || IsInvalid)
		{
			throw new InvalidOperationException("Handle is closed or invalid");
		}
		var data = Marshal.PtrToStructure<ReferenceTimestampMetaData>(handle);
		data.Reference = value;
		Marshal.StructureToPtr(data, handle, false);
	}
	public ulong GetTimestamp()
	{
		if (IsClosed || IsInvalid)
		{
			throw new InvalidOperationException("Handle is closed or invalid");
		}
		var data = Marshal.PtrToStructure<ReferenceTimestampMetaData>(handle);
		// Timestamp and Duration are read and written as unsigned 64-bit values exactly as stored,
		// with no conversion.
		return data.Timestamp;
	}

	public void SetTimestamp(ulong value)
	{
		if (IsClosed || IsInvalid)
		{
			throw new InvalidOperationException("Handle is closed or invalid");
		}
		var data = Marshal.PtrToStructure<ReferenceTimestampMetaData>(handle);
		data.Timestamp = value;
		Marshal.StructureToPtr(data, handle, false);
	}
	public ulong GetDuration()
	{
		if (IsClosed || IsInvalid)
		{
			throw new InvalidOperationException("Handle is closed or invalid");
		}
		var data = Marshal.PtrToStructure<ReferenceTimestampMetaData>(handle);
		return data.Duration;
	}

	public void SetDuration(ulong value)
	{
		if (IsClosed || IsInvalid)
		{
			throw new InvalidOperationException("Handle is closed or invalid");
		}
		var data = Marshal.PtrToStructure<ReferenceTimestampMetaData>(handle);
		data.Duration = value;
		Marshal.StructureToPtr(data, handle, false);
	}

	public bool Equals(ReferenceTimestampMetaHandle other)
	{
		// A null argument always yields false, and this test runs before the reference comparison.
		if (other == null)
		{
			return false;
		}
		if (ReferenceEquals(this, other))
		{
			return true;
		}
		return handle.Equals(other.handle);
	}

	public override bool Equals(object obj)
	{
		if (ReferenceEquals(this, obj))
		{
			return true;
		}
		// Any object that is not a ReferenceTimestampMetaHandle, including null, fails the pattern
		// match and gives false.
		return obj is ReferenceTimestampMetaHandle o && Equals(o);
	}

	public override int GetHashCode()
	{
		// Hashing the pointer matches Equals, so handles over the same address get the same hash
		// code.
		return handle.GetHashCode();
	}
}
}
