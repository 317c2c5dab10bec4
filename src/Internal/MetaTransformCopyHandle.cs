/*
 * Gives address-compared handles over a native MetaTransformCopyData block, with accessors that
 * marshal the whole structure in and out for each field. Every accessor first rejects a closed or
 * zero handle, then copies the structure into a managed value; each setter changes one field and
 * writes the full value back, so a later read sees every earlier write. OwnedCopy and UnownedCopy
 * duplicate the block byte for byte with the GLib allocator.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace Gst.Internal;

/// <summary>
/// Base of the native MetaTransformCopy handles; equality and hashing use the native address only.
/// </summary>
public abstract class MetaTransformCopyHandle : SafeHandle, IEquatable<MetaTransformCopyHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	public bool GetRegion()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		// PtrToStructure returns a managed copy, so reading the field from it does not touch
		// native memory again.
		var data = Marshal.PtrToStructure<MetaTransformCopyData>(handle);
		return data.Region;
	}

	public void SetRegion(bool value)
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<MetaTransformCopyData>(handle);
		data.Region = value;
		// The whole structure is written back, so the other fields keep the values just read;
		// false skips freeing old contents, which these plain fields do not need.
		Marshal.StructureToPtr(data, handle, false);
	}

	public nuint GetOffset()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<MetaTransformCopyData>(handle);
		return data.Offset;
	}

	public void SetOffset(nuint value)
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<MetaTransformCopyData>(handle);
		data.Offset = value;
		Marshal.StructureToPtr(data, handle, false);
	}

	public nuint GetSize()
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<MetaTransformCopyData>(handle);
		return data.Size;
	}

	public void SetSize(nuint value)
	{
		if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
		var data = Marshal.PtrToStructure<MetaTransformCopyData>(handle);
		data.Size = value;
		Marshal.StructureToPtr(data, handle, false);
	}

	protected MetaTransformCopyHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	/// <summary>
	/// The copies duplicate the plain structure with the GLib allocator.
	/// </summary>
	public MetaTransformCopyOwnedHandle OwnedCopy()
	{
		// The copy is sized by the managed layout of MetaTransformCopyData, so that layout must
		// match the native structure for the copy to be complete.
		return new MetaTransformCopyOwnedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<MetaTransformCopyData>()));
	}

	public MetaTransformCopyUnownedHandle UnownedCopy()
	{
		return new MetaTransformCopyUnownedHandle(GLib.Functions.Memdup2(handle, (UIntPtr)Marshal.SizeOf<MetaTransformCopyData>()));
	}

	public bool Equals(MetaTransformCopyHandle? other)
	{
		if (other is null) return false;
		if (ReferenceEquals(this, other)) return true;
		return handle.Equals(other.handle);
	}

	public override bool Equals(object? obj)
	{
		if (ReferenceEquals(this, obj)) return true;
		return obj is MetaTransformCopyHandle other && Equals(other);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
