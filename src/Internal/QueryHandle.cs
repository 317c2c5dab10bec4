/*
 * Wraps a pointer to a native query structure in a SafeHandle where only a zero pointer is
 * invalid. Its accessors copy the whole QueryData layout in and out of unmanaged memory to read or
 * change the mini-object header and the type field. Copies go through the GObject boxed-copy
 * function with the type registered for Query. Equality and hashing both rest on the raw pointer.
 */
using System;
using System.Runtime.InteropServices;
using static GLib.AbiStructExtension;
using static GLib.AbiCustomStructExtension;

namespace Gst.Internal
{
public abstract class QueryHandle : SafeHandle, IEquatable<QueryHandle>
{
	public sealed override bool IsInvalid => handle == IntPtr.Zero;

	/// <summary>
	/// Construct a <see cref="QueryHandle"/>
	/// </summary>
	/// <param name="ownsHandle">Whether the constructed handle owns the handle</param>
	protected QueryHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
	{
	}

	public QueryOwnedHandle OwnedCopy()
	{
		// Duplicates the pointed-to structure via BoxedCopy with the Query GType and wraps the new
		// pointer in an owned handle.
		return new QueryOwnedHandle(
			GObject.Internal.Functions.BoxedCopy(
				(GObject.Type) Query.GetGType(),
				handle
			)
		);
	}

	public QueryUnownedHandle UnownedCopy()
	{
		// Makes the same boxed copy as OwnedCopy but wraps the result in the unowned handle type.
		return new QueryUnownedHandle(
			GObject.Internal.Functions.BoxedCopy(
				(GObject.Type) Query.GetGType(),
				handle
			)
		);
	}

	/* fields of InstanceStruct */

	public MiniObjectData GetMiniObject()
	{
		// Shared guard: a closed handle or a zero pointer throws before any memory is read.
		if (IsClosed || IsInvalid)
		{
			throw new InvalidOperationException("Handle is closed or invalid");
		}
		var data = Marshal.PtrToStructure<QueryData>(handle);
		return data.MiniObject;
	}

	public void SetMiniObject(MiniObjectData value)
	{
		if (IsClosed || IsInvalid)
		{
			throw new InvalidOperationException("Handle is closed or invalid");
		}
		// The setter reads the entire structure, replaces one field and writes all of it back;
		// false means the old contents are not freed before being overwritten.
		var data = Marshal.PtrToStructure<QueryData>(handle);
		data.MiniObject = value;
		Marshal.StructureToPtr(data, handle, false);
	}
	public QueryType GetType()
	{
		if (IsClosed || IsInvalid)
		{
			throw new InvalidOperationException("Handle is closed or invalid");
		}
		var data = Marshal.PtrToStructure<QueryData>(handle);
		return data.Type;
	}

	public void SetType(QueryType value)
	{
		if (IsClosed || IsInvalid)
		{
			throw new InvalidOperationException("Handle is closed or invalid");
		}
		var data = Marshal.PtrToStructure<QueryData>(handle);
		data.Type = value;
		Marshal.StructureToPtr(data, handle, false);
	}

	public bool Equals(QueryHandle other)
	{
		if (other == null)
		{
			return false;
		}
		if (ReferenceEquals(this, other))
		{
			return true;
		}
		// Two distinct handle objects are equal when they hold the same native address.
		return handle.Equals(other.handle);
	}

	public override bool Equals(object obj)
	{
		if (ReferenceEquals(this, obj))
		{
			return true;
		}
		return obj is QueryHandle o && Equals(o);
	}

	public override int GetHashCode()
	{
		return handle.GetHashCode();
	}
}
}
