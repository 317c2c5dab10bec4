// Stand-in replacement for the GLib/GObject bindings that these Gst bindings were written against,
// written from their callers. This file: GObject.Internal (native imports, handles, instance
// cache with toggle references, wrapping of pointers, value conversion, signal closures).
namespace GObject.Internal;

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using GLib.Internal;

internal static unsafe class Native
{
	/// <summary>
	/// A fixed Linux file name for GObject's library, unlike the imitated bindings, which choose
	/// the library file per platform through an import resolver.
	/// </summary>
	internal const string Lib = "libgobject-2.0.so.0";

	[DllImport(Lib, EntryPoint = "g_initially_unowned_get_type")] internal static extern nuint InitiallyUnownedGetType();
	[DllImport(Lib, EntryPoint = "g_gtype_get_type")] internal static extern nuint GTypeGetType();
	[DllImport(Lib, EntryPoint = "g_type_name")] internal static extern IntPtr TypeName(nuint type);
	[DllImport(Lib, EntryPoint = "g_type_from_name")] internal static extern nuint TypeFromName(NonNullableUtf8StringHandle name);
	[DllImport(Lib, EntryPoint = "g_type_parent")] internal static extern nuint TypeParent(nuint type);
	[DllImport(Lib, EntryPoint = "g_type_fundamental")] internal static extern nuint TypeFundamental(nuint type);

	[DllImport(Lib, EntryPoint = "g_object_ref")] internal static extern IntPtr ObjectRef(IntPtr obj);
	[DllImport(Lib, EntryPoint = "g_object_is_floating")] internal static extern bool ObjectIsFloating(IntPtr obj);
	[DllImport(Lib, EntryPoint = "g_object_add_toggle_ref")] internal static extern void ObjectAddToggleRef(IntPtr obj, delegate* unmanaged<IntPtr, IntPtr, int, void> notify, IntPtr data);
	[DllImport(Lib, EntryPoint = "g_object_remove_toggle_ref")] internal static extern void ObjectRemoveToggleRef(IntPtr obj, delegate* unmanaged<IntPtr, IntPtr, int, void> notify, IntPtr data);
	[DllImport(Lib, EntryPoint = "g_object_class_find_property")] internal static extern IntPtr ObjectClassFindProperty(IntPtr klass, NonNullableUtf8StringHandle propertyName);

	[DllImport(Lib, EntryPoint = "g_value_init")] internal static extern IntPtr ValueInit(ValueHandle value, nuint type);
	[DllImport(Lib, EntryPoint = "g_value_init")] internal static extern IntPtr ValueInit(IntPtr value, nuint type);
	[DllImport(Lib, EntryPoint = "g_value_unset")] internal static extern void ValueUnset(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_unset")] internal static extern void ValueUnset(IntPtr value);
	[DllImport(Lib, EntryPoint = "g_value_copy")] internal static extern void ValueCopy(IntPtr src, IntPtr dest);
	[DllImport(Lib, EntryPoint = "g_value_get_boolean")] internal static extern bool ValueGetBoolean(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_schar")] internal static extern sbyte ValueGetSchar(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_uchar")] internal static extern byte ValueGetUchar(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_int")] internal static extern int ValueGetInt(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_uint")] internal static extern uint ValueGetUint(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_long")] internal static extern nint ValueGetLong(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_ulong")] internal static extern nuint ValueGetUlong(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_int64")] internal static extern long ValueGetInt64(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_uint64")] internal static extern ulong ValueGetUint64(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_float")] internal static extern float ValueGetFloat(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_double")] internal static extern double ValueGetDouble(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_string")] internal static extern IntPtr ValueGetString(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_enum")] internal static extern int ValueGetEnum(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_flags")] internal static extern uint ValueGetFlags(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_pointer")] internal static extern IntPtr ValueGetPointer(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_boxed")] internal static extern IntPtr ValueGetBoxed(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_object")] internal static extern IntPtr ValueGetObject(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_param")] internal static extern IntPtr ValueGetParam(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_get_gtype")] internal static extern nuint ValueGetGtype(ValueHandle value);
	[DllImport(Lib, EntryPoint = "g_value_set_boolean")] internal static extern void ValueSetBoolean(ValueHandle value, bool v);
	[DllImport(Lib, EntryPoint = "g_value_set_schar")] internal static extern void ValueSetSchar(ValueHandle value, sbyte v);
	[DllImport(Lib, EntryPoint = "g_value_set_uchar")] internal static extern void ValueSetUchar(ValueHandle value, byte v);
	[DllImport(Lib, EntryPoint = "g_value_set_int")] internal static extern void ValueSetInt(ValueHandle value, int v);
	[DllImport(Lib, EntryPoint = "g_value_set_uint")] internal static extern void ValueSetUint(ValueHandle value, uint v);
	[DllImport(Lib, EntryPoint = "g_value_set_long")] internal static extern void ValueSetLong(ValueHandle value, nint v);
	[DllImport(Lib, EntryPoint = "g_value_set_ulong")] internal static extern void ValueSetUlong(ValueHandle value, nuint v);
	[DllImport(Lib, EntryPoint = "g_value_set_int64")] internal static extern void ValueSetInt64(ValueHandle value, long v);
	[DllImport(Lib, EntryPoint = "g_value_set_uint64")] internal static extern void ValueSetUint64(ValueHandle value, ulong v);
	[DllImport(Lib, EntryPoint = "g_value_set_float")] internal static extern void ValueSetFloat(ValueHandle value, float v);
	[DllImport(Lib, EntryPoint = "g_value_set_double")] internal static extern void ValueSetDouble(ValueHandle value, double v);
	[DllImport(Lib, EntryPoint = "g_value_set_string")] internal static extern void ValueSetString(ValueHandle value, NullableUtf8StringHandle v);
	[DllImport(Lib, EntryPoint = "g_value_set_enum")] internal static extern void ValueSetEnum(ValueHandle value, int v);
	[DllImport(Lib, EntryPoint = "g_value_set_flags")] internal static extern void ValueSetFlags(ValueHandle value, uint v);
	[DllImport(Lib, EntryPoint = "g_value_set_pointer")] internal static extern void ValueSetPointer(ValueHandle value, IntPtr v);
	[DllImport(Lib, EntryPoint = "g_value_set_boxed")] internal static extern void ValueSetBoxed(ValueHandle value, IntPtr v);
	[DllImport(Lib, EntryPoint = "g_value_set_object")] internal static extern void ValueSetObject(ValueHandle value, IntPtr v);
	[DllImport(Lib, EntryPoint = "g_value_set_param")] internal static extern void ValueSetParam(ValueHandle value, IntPtr v);
	[DllImport(Lib, EntryPoint = "g_value_set_gtype")] internal static extern void ValueSetGtype(ValueHandle value, nuint v);

	[DllImport(Lib, EntryPoint = "g_value_array_get_type")] internal static extern nuint ValueArrayGetType();

	[DllImport(Lib, EntryPoint = "g_boxed_copy")] internal static extern IntPtr BoxedCopy(nuint boxedType, IntPtr srcBoxed);
	[DllImport(Lib, EntryPoint = "g_boxed_free")] internal static extern void BoxedFree(nuint boxedType, IntPtr boxed);

	[DllImport(Lib, EntryPoint = "g_param_spec_ref_sink")] internal static extern IntPtr ParamSpecRefSink(IntPtr pspec);
	[DllImport(Lib, EntryPoint = "g_param_spec_unref")] internal static extern void ParamSpecUnref(IntPtr pspec);

	[DllImport(Lib, EntryPoint = "g_closure_new_simple")] internal static extern IntPtr ClosureNewSimple(uint sizeofClosure, IntPtr data);
	[DllImport(Lib, EntryPoint = "g_closure_ref")] internal static extern IntPtr ClosureRef(IntPtr closure);
	[DllImport(Lib, EntryPoint = "g_closure_sink")] internal static extern void ClosureSink(IntPtr closure);
	[DllImport(Lib, EntryPoint = "g_closure_unref")] internal static extern void ClosureUnref(IntPtr closure);
	[DllImport(Lib, EntryPoint = "g_closure_set_marshal")] internal static extern void ClosureSetMarshal(IntPtr closure, delegate* unmanaged<IntPtr, IntPtr, uint, IntPtr, IntPtr, IntPtr, void> marshal);
	[DllImport(Lib, EntryPoint = "g_closure_add_finalize_notifier")] internal static extern void ClosureAddFinalizeNotifier(IntPtr closure, IntPtr notifyData, delegate* unmanaged<IntPtr, IntPtr, void> notifyFunc);
	[DllImport(Lib, EntryPoint = "g_signal_connect_closure")] internal static extern nuint SignalConnectClosure(IntPtr instance, NonNullableUtf8StringHandle detailedSignal, IntPtr closure, bool after);
	[DllImport(Lib, EntryPoint = "g_signal_handler_disconnect")] internal static extern void SignalHandlerDisconnect(IntPtr instance, nuint handlerId);
	[DllImport(Lib, EntryPoint = "g_signal_handler_is_connected")] internal static extern bool SignalHandlerIsConnected(IntPtr instance, nuint handlerId);
}

/// <summary>Native imports of GObject's object functions.</summary>
public static class Object
{
	[DllImport(Native.Lib, EntryPoint = "g_object_get_type")]
	public static extern nuint GetGType();

	[DllImport(Native.Lib, EntryPoint = "g_object_ref_sink")]
	public static extern IntPtr RefSink(IntPtr @object);

	[DllImport(Native.Lib, EntryPoint = "g_object_unref")]
	public static extern void Unref(IntPtr @object);

	[DllImport(Native.Lib, EntryPoint = "g_object_get_property")]
	public static extern void GetProperty(IntPtr @object, NonNullableUtf8StringHandle propertyName, ValueHandle value);

	[DllImport(Native.Lib, EntryPoint = "g_object_set_property")]
	public static extern void SetProperty(IntPtr @object, NonNullableUtf8StringHandle propertyName, ValueHandle value);

	[DllImport(Native.Lib, EntryPoint = "g_object_new_with_properties")]
	private static extern IntPtr NewWithProperties(nuint objectType, uint nProperties, IntPtr[] names, IntPtr values);

	/// <summary>Creates a native object of the type with the construct arguments as properties.
	/// Returns the new reference (floating for initially unowned types).</summary>
	public static IntPtr NewWithProperties(GObject.Type gtype, GObject.ConstructArgument[] constructArguments)
	{
		constructArguments ??= Array.Empty<GObject.ConstructArgument>();
		var names = new IntPtr[constructArguments.Length];
		var values = ValueOwnedHandle.AllocateArray(constructArguments.Length);
		try
		{
			for (var i = 0; i < constructArguments.Length; i++)
			{
				names[i] = GLib.Internal.Native.StringToPtr(constructArguments[i].Name);
				var src = constructArguments[i].Value.Handle.DangerousGetHandle();
				var dest = values + i * ValueOwnedHandle.ValueSize;
				Native.ValueInit(dest, (nuint) Marshal.ReadIntPtr(src));
				Native.ValueCopy(src, dest);
			}
			return NewWithProperties(gtype.Value, (uint) constructArguments.Length, names, values);
		}
		finally
		{
			foreach (var name in names)
				GLib.Internal.Native.Free(name);
			ValueOwnedHandle.FreeArray(values, constructArguments.Length);
			GC.KeepAlive(constructArguments);
		}
	}
}

/// <summary>GObject's boxed functions.</summary>
public static class Functions
{
	public static IntPtr BoxedCopy(GObject.Type boxedType, IntPtr srcBoxed) => Native.BoxedCopy(boxedType.Value, srcBoxed);
	public static void BoxedFree(GObject.Type boxedType, IntPtr boxed) => Native.BoxedFree(boxedType.Value, boxed);
}

/// <summary>Helpers for objects (imported with using static).</summary>
public static class ObjectExtension
{
}

// ---- Object handles

/// <summary>The pointer of a wrapped GObject. The reference it stands for is the wrapper's toggle
/// reference (or a plain reference, see <see cref="InstanceCache.AddToggleRef"/>), which is dropped
/// when the handle is released.</summary>
public class ObjectHandle : SafeHandle
{
	internal ToggleRef? Toggle;
	internal bool PlainRef;

	public ObjectHandle(IntPtr handle) : base(IntPtr.Zero, true)
	{
		SetHandle(handle);
	}

	public override bool IsInvalid => handle == IntPtr.Zero;

	protected override bool ReleaseHandle()
	{
		InstanceCache.Release(this, handle);
		return true;
	}
}

public class InitiallyUnownedHandle : ObjectHandle
{
	public InitiallyUnownedHandle(IntPtr handle) : base(handle)
	{
	}
}

/// <summary>A toggle reference: the wrapper is held strongly while native code holds other
/// references to the object and weakly when the toggle reference is the last one.</summary>
internal sealed class ToggleRef
{
	private GCHandle weak;
	private GCHandle self;
	private volatile object? strong;

	internal ToggleRef(GObject.Object wrapper)
	{
		weak = GCHandle.Alloc(wrapper, GCHandleType.Weak);
		strong = wrapper;
		self = GCHandle.Alloc(this);
	}

	internal IntPtr Data => GCHandle.ToIntPtr(self);
	internal GObject.Object? Target => weak.Target as GObject.Object;

	internal void Toggle(bool isLastRef) => strong = isLastRef ? null : weak.Target;

	internal void Free()
	{
		strong = null;
		weak.Free();
		self.Free();
	}
}

/// <summary>Knows the wrapper of each native object that has one.</summary>
public static unsafe class InstanceCache
{
	internal static readonly object Lock = new();
	private static readonly Dictionary<IntPtr, ObjectHandle> Handles = new();

	/// <summary>Adds a toggle reference for the wrapper and registers it as the wrapper of its
	/// pointer. If another live wrapper already holds the toggle reference of the pointer, this
	/// wrapper takes a plain reference instead (GLib notifies only a single toggle reference).</summary>
	public static void AddToggleRef(GObject.Object obj)
	{
		var handle = obj.Handle;
		var ptr = handle.DangerousGetHandle();
		if (ptr == IntPtr.Zero)
			throw new ArgumentException("The object has no native pointer", nameof(obj));

		lock (Lock)
		{
			if (handle.Toggle is not null || handle.PlainRef)
				return;

			if (Handles.TryGetValue(ptr, out var other) && other.Toggle?.Target is { } alive && !ReferenceEquals(alive, obj))
			{
				Native.ObjectRef(ptr);
				handle.PlainRef = true;
				return;
			}

			var toggle = new ToggleRef(obj);
			handle.Toggle = toggle;
			Handles[ptr] = handle;
			Native.ObjectAddToggleRef(ptr, &ToggleNotify, toggle.Data);
		}
	}

	/// <summary>The live wrapper of a pointer, if there is one.</summary>
	public static bool TryGetObject(IntPtr ptr, out GObject.Object? obj)
	{
		lock (Lock)
		{
			obj = Handles.TryGetValue(ptr, out var handle) ? handle.Toggle?.Target : null;
			return obj is not null;
		}
	}

	internal static void Release(ObjectHandle handle, IntPtr ptr)
	{
		lock (Lock)
		{
			if (handle.Toggle is { } toggle)
			{
				if (Handles.TryGetValue(ptr, out var current) && ReferenceEquals(current, handle))
					Handles.Remove(ptr);
				handle.Toggle = null;
				Native.ObjectRemoveToggleRef(ptr, &ToggleNotify, toggle.Data);
				toggle.Free();
			}
			else if (handle.PlainRef)
			{
				handle.PlainRef = false;
				Object.Unref(ptr);
			}
		}
	}

	[UnmanagedCallersOnly]
	private static void ToggleNotify(IntPtr data, IntPtr obj, int isLastRef)
	{
		try
		{
			if (GCHandle.FromIntPtr(data).Target is ToggleRef toggle)
				toggle.Toggle(isLastRef != 0);
		}
		catch (Exception e)
		{
			GLib.UnhandledException.Raise(e);
		}
	}
}

/// <summary>The wrapper classes known for GTypes.</summary>
public static class TypeDictionary
{
	internal sealed record Entry(System.Type ManagedType, Func<IntPtr, bool, object> Create);

	private static readonly Dictionary<nuint, Entry> ByGType = new();
	private static readonly Dictionary<System.Type, nuint> ByManagedType = new();

	static TypeDictionary()
	{
		Add<GObject.Object>();
		Add<GObject.InitiallyUnowned>();
		Add<GObject.ValueArray>();
	}

	/// <summary>Registers <typeparamref name="T"/> as the wrapper class of its GType.</summary>
	public static void Add<T>() where T : GTypeProvider, InstanceFactory
	{
		var gtype = T.GetGType().Value;
		lock (ByGType)
		{
			ByGType[gtype] = new Entry(typeof(T), static (ptr, owns) => T.Create(ptr, owns));
			ByManagedType[typeof(T)] = gtype;
		}
	}

	/// <summary>The nearest registered wrapper class for the GType (walking its parents) that is
	/// assignable to the requested managed type.</summary>
	internal static Entry? Find(nuint gtype, System.Type requested)
	{
		lock (ByGType)
		{
			for (var t = gtype; t != 0; t = Native.TypeParent(t))
				if (ByGType.TryGetValue(t, out var entry) && requested.IsAssignableFrom(entry.ManagedType))
					return entry;
		}
		return null;
	}

	internal static bool TryGetGType(System.Type managedType, out nuint gtype)
	{
		lock (ByGType)
			return ByManagedType.TryGetValue(managedType, out gtype);
	}
}

/// <summary>Turns native object pointers into wrappers.</summary>
public static class InstanceWrapper
{
	/// <summary>The wrapper of a pointer: the one already known for it, else a new one of the most
	/// derived class registered for its GType, else of <typeparamref name="T"/>. With
	/// <paramref name="ownsHandle"/> the caller's reference is handed over (and released, as the
	/// wrapper keeps its own); a floating reference is taken over the same way.</summary>
	public static T WrapHandle<T>(IntPtr handle, bool ownsHandle) where T : class, InstanceFactory
	{
		if (handle == IntPtr.Zero)
			throw new NullReferenceException($"Failed to wrap handle as type <{typeof(T).FullName}>. Null handle passed to WrapHandle.");
		return WrapNullableHandle<T>(handle, ownsHandle)!;
	}

	public static T? WrapNullableHandle<T>(IntPtr handle, bool ownsHandle) where T : class, InstanceFactory
		=> (T?) Wrap(handle, ownsHandle, typeof(T), static (ptr, owns) => T.Create(ptr, owns));

	internal static object? Wrap(IntPtr handle, bool ownsHandle, System.Type requested, Func<IntPtr, bool, object>? requestedFactory)
	{
		if (handle == IntPtr.Zero)
			return null;

		lock (InstanceCache.Lock)
		{
			object? result = null;
			if (InstanceCache.TryGetObject(handle, out var existing) && requested.IsInstanceOfType(existing))
				result = existing;

			if (result is null)
			{
				var factory = TypeDictionary.Find(GetTypeOfInstance(handle).Value, requested)?.Create
					?? requestedFactory
					?? FactoryOf(requested)
					?? throw new InvalidOperationException($"No wrapper class for {GetTypeOfInstance(handle).Name} as {requested.FullName}");
				result = factory(handle, false);
			}

			// A floating reference belongs to nobody: the wrapper takes it over, as it does an owned one.
			if (Native.ObjectIsFloating(handle))
			{
				Object.RefSink(handle);
				Object.Unref(handle);
			}
			else if (ownsHandle)
				Object.Unref(handle);
			return result;
		}
	}

	/// <summary>The GType of a native instance (G_TYPE_FROM_INSTANCE).</summary>
	public static GObject.Type GetTypeOfInstance(IntPtr instance)
		=> new((nuint) Marshal.ReadIntPtr(Marshal.ReadIntPtr(instance)));

	/// <summary>The value type of an object's property.</summary>
	internal static GObject.Type GetPropertyType(GObject.Object obj, string propertyName)
	{
		using var name = NonNullableUtf8StringOwnedHandle.Create(propertyName);
		var pspec = Native.ObjectClassFindProperty(Marshal.ReadIntPtr(obj.Handle.DangerousGetHandle()), name);
		if (pspec == IntPtr.Zero)
			throw new ArgumentException($"{obj.GetInstanceType().Name} has no property '{propertyName}'", nameof(propertyName));
		return new(Marshal.PtrToStructure<ParamSpecData>(pspec).ValueType);
	}

	private static readonly Dictionary<System.Type, Func<IntPtr, bool, object>?> Factories = new();

	/// <summary>The static InstanceFactory.Create of a managed type, if it has one.</summary>
	internal static Func<IntPtr, bool, object>? FactoryOf(System.Type type)
	{
		lock (Factories)
		{
			if (Factories.TryGetValue(type, out var known))
				return known;
			Func<IntPtr, bool, object>? factory = null;
			if (!type.IsAbstract && !type.IsInterface && typeof(InstanceFactory).IsAssignableFrom(type))
			{
				var method = typeof(InstanceWrapper).GetMethod(nameof(FactoryFor), BindingFlags.NonPublic | BindingFlags.Static)!.MakeGenericMethod(type);
				factory = (Func<IntPtr, bool, object>) method.Invoke(null, null)!;
			}
			else if (type == typeof(object) || type == typeof(GObject.Object))
				factory = FactoryFor<GObject.Object>();
			Factories[type] = factory;
			return factory;
		}
	}

	private static Func<IntPtr, bool, object> FactoryFor<T>() where T : InstanceFactory => static (ptr, owns) => T.Create(ptr, owns);
}

// ---- GValue handles

/// <summary>A GValue (24 bytes on 64-bit systems: the GType and two data words).</summary>
public abstract class ValueHandle : SafeHandle
{
	protected ValueHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

	public override bool IsInvalid => handle == IntPtr.Zero;

	/// <summary>A copy of the value that the new handle unsets and frees.</summary>
	public ValueOwnedHandle OwnedCopy() => new(CopyValue(handle));

	/// <summary>A copy of the value that is not freed here (for arguments the callee takes over).</summary>
	public ValueUnownedHandle UnownedCopy() => new(CopyValue(handle));

	private static IntPtr CopyValue(IntPtr src)
	{
		var dest = ValueOwnedHandle.AllocateArray(1);
		var type = (nuint) Marshal.ReadIntPtr(src);
		if (type != 0)
		{
			Native.ValueInit(dest, type);
			Native.ValueCopy(src, dest);
		}
		return dest;
	}
}

public class ValueOwnedHandle : ValueHandle
{
	internal static readonly int ValueSize = IntPtr.Size + 2 * 8;

	public ValueOwnedHandle() : base(true) { }
	public ValueOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

	/// <summary>A new, empty (zeroed) GValue.</summary>
	public static ValueOwnedHandle Create() => new(AllocateArray(1));

	internal static IntPtr AllocateArray(int count) => GLib.Internal.Native.Malloc0((nuint) (Math.Max(count, 1) * ValueSize));

	internal static void FreeArray(IntPtr values, int count)
	{
		for (var i = 0; i < count; i++)
		{
			var value = values + i * ValueSize;
			if (Marshal.ReadIntPtr(value) != IntPtr.Zero)
				Native.ValueUnset(value);
		}
		GLib.Internal.Native.Free(values);
	}

	protected override bool ReleaseHandle()
	{
		FreeArray(handle, 1);
		return true;
	}
}

public class ValueUnownedHandle : ValueHandle
{
	private static ValueUnownedHandle? nullHandle;
	public static ValueUnownedHandle NullHandle => nullHandle ??= new ValueUnownedHandle();
	public ValueUnownedHandle() : base(false) { }
	public ValueUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }
	protected override bool ReleaseHandle() => true;
}

/// <summary>A C array of GValues (GValue values[]).</summary>
public abstract class ValueArray2Handle : SafeHandle
{
	protected ValueArray2Handle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
	public override bool IsInvalid => handle == IntPtr.Zero;

	/// <summary>Number of values in the array.</summary>
	public int Length { get; protected set; }

	/// <summary>Copies of the values.</summary>
	public GObject.Value[] ToArray()
	{
		var result = new GObject.Value[Length];
		for (var i = 0; i < Length; i++)
			result[i] = new GObject.Value(new ValueUnownedHandle(handle + i * ValueOwnedHandle.ValueSize).OwnedCopy());
		return result;
	}
}

public class ValueArray2OwnedHandle : ValueArray2Handle
{
	public ValueArray2OwnedHandle() : base(true) { }
	public ValueArray2OwnedHandle(IntPtr ptr, int length) : base(true) { SetHandle(ptr); Length = length; }

	/// <summary>A new array holding copies of the values (empty values stay empty).</summary>
	public static ValueArray2OwnedHandle Create(GObject.Value[] values)
	{
		var ptr = ValueOwnedHandle.AllocateArray(values.Length);
		for (var i = 0; i < values.Length; i++)
		{
			var src = values[i].Handle.DangerousGetHandle();
			var type = (nuint) Marshal.ReadIntPtr(src);
			if (type == 0)
				continue;
			var dest = ptr + i * ValueOwnedHandle.ValueSize;
			Native.ValueInit(dest, type);
			Native.ValueCopy(src, dest);
		}
		return new ValueArray2OwnedHandle(ptr, values.Length);
	}

	protected override bool ReleaseHandle()
	{
		ValueOwnedHandle.FreeArray(handle, Length);
		return true;
	}
}

// ---- GValueArray handles

public abstract class ValueArrayHandle : SafeHandle
{
	protected ValueArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
	public override bool IsInvalid => handle == IntPtr.Zero;
}

public class ValueArrayOwnedHandle : ValueArrayHandle
{
	public ValueArrayOwnedHandle() : base(true) { }
	public ValueArrayOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }
	public static ValueArrayOwnedHandle FromUnowned(IntPtr ptr) => new(Native.BoxedCopy(Native.ValueArrayGetType(), ptr));
	protected override bool ReleaseHandle() { Native.BoxedFree(Native.ValueArrayGetType(), handle); return true; }
}

public class ValueArrayUnownedHandle : ValueArrayHandle
{
	private static ValueArrayUnownedHandle? nullHandle;
	public static ValueArrayUnownedHandle NullHandle => nullHandle ??= new ValueArrayUnownedHandle();
	public ValueArrayUnownedHandle() : base(false) { }
	public ValueArrayUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }
	protected override bool ReleaseHandle() => true;
}

// ---- Conversion between GValues and managed values

internal static class ValueConversion
{
	private static nuint Fundamental(int id) => (nuint) (id << 2);

	internal static object? Extract(GObject.Value value, System.Type requested)
	{
		var type = value.Type.Value;
		if (requested == typeof(GObject.Value))
			return new GObject.Value(value.Handle.OwnedCopy());
		if (type == 0)
			return null;

		var handle = value.Handle;
		object? result;
		if (type == Native.GTypeGetType())
			result = new GObject.Type(Native.ValueGetGtype(handle));
		else
		{
			var fundamental = Native.TypeFundamental(type);
			switch ((int) (fundamental >> 2))
			{
				case 3: result = Native.ValueGetSchar(handle); break;
				case 4: result = Native.ValueGetUchar(handle); break;
				case 5: result = Native.ValueGetBoolean(handle); break;
				case 6: result = Native.ValueGetInt(handle); break;
				case 7: result = Native.ValueGetUint(handle); break;
				case 8: result = (long) Native.ValueGetLong(handle); break;
				case 9: result = (ulong) Native.ValueGetUlong(handle); break;
				case 10: result = Native.ValueGetInt64(handle); break;
				case 11: result = Native.ValueGetUint64(handle); break;
				case 12: result = Native.ValueGetEnum(handle); break;
				case 13: result = Native.ValueGetFlags(handle); break;
				case 14: result = Native.ValueGetFloat(handle); break;
				case 15: result = Native.ValueGetDouble(handle); break;
				case 16: result = Marshal.PtrToStringUTF8(Native.ValueGetString(handle)); break;
				case 17: result = Native.ValueGetPointer(handle); break;
				case 18:
				{
					var ptr = Native.ValueGetBoxed(handle);
					if (ptr == IntPtr.Zero)
						return null;
					if (requested == typeof(IntPtr))
						return ptr;
					var factory = TypeDictionary.Find(type, requested)?.Create ?? InstanceWrapper.FactoryOf(requested);
					if (factory is null)
						return ptr;
					// Create with ownsHandle false copies the boxed value.
					return factory(ptr, false);
				}
				case 19:
				{
					var ptr = Native.ValueGetParam(handle);
					return ptr == IntPtr.Zero ? null : new GObject.ParamSpec(ptr);
				}
				case 2:
				case 20:
				{
					var ptr = Native.ValueGetObject(handle);
					if (requested == typeof(IntPtr))
						return ptr;
					var target = requested.IsAssignableFrom(typeof(GObject.Object)) ? typeof(GObject.Object) : requested;
					return InstanceWrapper.Wrap(ptr, false, target, null);
				}
				default:
					if (requested.IsAssignableFrom(typeof(GObject.Value)))
						return new GObject.Value(value.Handle.OwnedCopy());
					throw new NotSupportedException($"Values of type {value.Type.Name} can't be read as {requested.FullName}");
			}
		}

		return Coerce(result, requested);
	}

	private static object? Coerce(object? result, System.Type requested)
	{
		if (result is null || requested.IsInstanceOfType(result))
			return result;
		var target = Nullable.GetUnderlyingType(requested) ?? requested;
		if (target.IsEnum)
			return System.Enum.ToObject(target, result);
		if (target.IsPrimitive)
			return Convert.ChangeType(result, target);
		return result;
	}

	internal static void Set(GObject.Value value, object? managed)
	{
		var handle = value.Handle;
		if (managed is GObject.Value other)
		{
			var otherType = other.Type.Value;
			if (value.Type.Value == 0 && otherType != 0)
				value.Init(new GObject.Type(otherType));
			Native.ValueCopy(other.Handle.DangerousGetHandle(), handle.DangerousGetHandle());
			return;
		}

		var type = value.Type.Value;
		if (type == 0)
		{
			type = TypeOf(managed);
			value.Init(new GObject.Type(type));
		}

		if (type == Native.GTypeGetType())
		{
			Native.ValueSetGtype(handle, managed is GObject.Type t ? t.Value : Convert.ToUInt64(managed) is var u ? (nuint) u : 0);
			return;
		}

		switch ((int) (Native.TypeFundamental(type) >> 2))
		{
			case 3: Native.ValueSetSchar(handle, Convert.ToSByte(managed)); break;
			case 4: Native.ValueSetUchar(handle, Convert.ToByte(managed)); break;
			case 5: Native.ValueSetBoolean(handle, Convert.ToBoolean(managed)); break;
			case 6: Native.ValueSetInt(handle, Convert.ToInt32(managed)); break;
			case 7: Native.ValueSetUint(handle, Convert.ToUInt32(managed)); break;
			case 8: Native.ValueSetLong(handle, (nint) Convert.ToInt64(managed)); break;
			case 9: Native.ValueSetUlong(handle, (nuint) Convert.ToUInt64(managed)); break;
			case 10: Native.ValueSetInt64(handle, Convert.ToInt64(managed)); break;
			case 11: Native.ValueSetUint64(handle, Convert.ToUInt64(managed)); break;
			case 12: Native.ValueSetEnum(handle, Convert.ToInt32(managed)); break;
			case 13: Native.ValueSetFlags(handle, unchecked((uint) Convert.ToInt64(managed))); break;
			case 14: Native.ValueSetFloat(handle, Convert.ToSingle(managed)); break;
			case 15: Native.ValueSetDouble(handle, Convert.ToDouble(managed)); break;
			case 16: value.Set((string?) managed); break;
			case 17: Native.ValueSetPointer(handle, managed is IntPtr p ? p : IntPtr.Zero); break;
			case 18:
				Native.ValueSetBoxed(handle, managed switch
				{
					null => IntPtr.Zero,
					GLib.BoxedRecord record => record.GetHandle(),
					IntPtr ptr => ptr,
					_ => throw new NotSupportedException($"{managed.GetType().FullName} can't be set as {new GObject.Type(type).Name}"),
				});
				GC.KeepAlive(managed);
				break;
			case 19: Native.ValueSetParam(handle, (managed as GObject.ParamSpec)?.Handle ?? IntPtr.Zero); GC.KeepAlive(managed); break;
			case 2:
			case 20: Native.ValueSetObject(handle, (managed as GObject.Object)?.Handle.DangerousGetHandle() ?? IntPtr.Zero); GC.KeepAlive(managed); break;
			default:
				throw new NotSupportedException($"Values of type {new GObject.Type(type).Name} can't be set from {managed?.GetType().FullName ?? "null"}");
		}
	}

	/// <summary>The GType for a managed value set into an empty GValue.</summary>
	private static nuint TypeOf(object? managed) => managed switch
	{
		null => throw new ArgumentNullException(nameof(managed), "An empty value can't be set from null"),
		bool => Fundamental(5),
		sbyte => Fundamental(3),
		byte => Fundamental(4),
		int => Fundamental(6),
		uint => Fundamental(7),
		long => Fundamental(10),
		ulong => Fundamental(11),
		float => Fundamental(14),
		double => Fundamental(15),
		string => Fundamental(16),
		IntPtr => Fundamental(17),
		GObject.Type => Native.GTypeGetType(),
		GObject.ParamSpec p => InstanceWrapper.GetTypeOfInstance(p.Handle).Value,
		GObject.Object o => InstanceWrapper.GetTypeOfInstance(o.Handle.DangerousGetHandle()).Value,
		_ when TypeDictionary.TryGetGType(managed.GetType(), out var gtype) => gtype,
		_ => throw new NotSupportedException($"No GType known for {managed.GetType().FullName}"),
	};
}

// ---- Signal connections through GClosures

internal sealed unsafe class SignalConnections
{
	private sealed class ClosureData
	{
		internal required System.Type SenderType;
		internal required Action<(GObject.Object sender, GObject.Value[] values)> Callback;
	}

	private readonly Dictionary<(IntPtr, Delegate), List<nuint>> handlerIds = new();

	internal void Connect(GObject.Object sender, string name, string? detail, bool after, Delegate handler, Action<(GObject.Object sender, GObject.Value[] values)> callback)
	{
		var instance = sender.Handle.DangerousGetHandle();
		var data = GCHandle.ToIntPtr(GCHandle.Alloc(new ClosureData { SenderType = sender.GetType(), Callback = callback }));
		// sizeof(GClosure): a 32-bit field word (padded), the marshal, data and notifiers pointers.
		var closure = Native.ClosureNewSimple((uint) (4 * IntPtr.Size), data);
		Native.ClosureAddFinalizeNotifier(closure, data, &ClosureFinalize);
		Native.ClosureSetMarshal(closure, &ClosureMarshal);
		Native.ClosureRef(closure);
		Native.ClosureSink(closure);

		using var detailedSignal = NonNullableUtf8StringOwnedHandle.Create(detail is null ? name : $"{name}::{detail}");
		var id = Native.SignalConnectClosure(instance, detailedSignal, closure, after);
		Native.ClosureUnref(closure);
		GC.KeepAlive(sender);
		if (id == 0)
			throw new InvalidOperationException($"Could not connect to the signal '{name}' of {sender.GetInstanceType().Name}");

		lock (handlerIds)
		{
			if (!handlerIds.TryGetValue((instance, handler), out var ids))
				handlerIds[(instance, handler)] = ids = new List<nuint>();
			ids.Add(id);
		}
	}

	internal void Disconnect(GObject.Object sender, Delegate handler)
	{
		var instance = sender.Handle.DangerousGetHandle();
		nuint id;
		lock (handlerIds)
		{
			if (!handlerIds.TryGetValue((instance, handler), out var ids) || ids.Count == 0)
				return;
			id = ids[^1];
			ids.RemoveAt(ids.Count - 1);
			if (ids.Count == 0)
				handlerIds.Remove((instance, handler));
		}
		if (Native.SignalHandlerIsConnected(instance, id))
			Native.SignalHandlerDisconnect(instance, id);
		GC.KeepAlive(sender);
	}

	[UnmanagedCallersOnly]
	private static void ClosureMarshal(IntPtr closure, IntPtr returnValue, uint nParamValues, IntPtr paramValues, IntPtr invocationHint, IntPtr marshalData)
	{
		try
		{
			// GClosure.data follows the field word and the marshal pointer.
			var data = (ClosureData) GCHandle.FromIntPtr(Marshal.ReadIntPtr(closure, 2 * IntPtr.Size)).Target!;
			var values = new GObject.Value[nParamValues];
			for (var i = 0; i < values.Length; i++)
				values[i] = new GObject.Value(new ValueUnownedHandle(paramValues + i * ValueOwnedHandle.ValueSize));
			var sender = (GObject.Object) values[0].Extract(data.SenderType)!;
			data.Callback((sender, values));
		}
		catch (Exception e)
		{
			GLib.UnhandledException.Raise(e);
		}
	}

	[UnmanagedCallersOnly]
	private static void ClosureFinalize(IntPtr data, IntPtr closure)
	{
		GCHandle.FromIntPtr(data).Free();
	}
}

// ---- Data structs laid out as GObject's C structs

[StructLayout(LayoutKind.Sequential)]
public struct TypeInstanceData
{
	public IntPtr GClass;
}

[StructLayout(LayoutKind.Sequential)]
public struct TypeClassData
{
	public nuint GType;
}

[StructLayout(LayoutKind.Sequential)]
public struct TypeInterfaceData
{
	public nuint GType;
	public nuint GInstanceType;
}

[StructLayout(LayoutKind.Sequential)]
public struct ObjectClassData
{
	public TypeClassData GTypeClass;
	public IntPtr ConstructProperties;
	public IntPtr Constructor;
	public IntPtr SetProperty;
	public IntPtr GetProperty;
	public IntPtr Dispose;
	public IntPtr Finalize;
	public IntPtr DispatchPropertiesChanged;
	public IntPtr Notify;
	public IntPtr Constructed;
	public nuint Flags;
	public nuint NConstructProperties;
	public IntPtr Pspecs;
	public nuint NPspecs;
	public IntPtr Pdummy0;
	public IntPtr Pdummy1;
	public IntPtr Pdummy2;
}

[StructLayout(LayoutKind.Sequential)]
public struct InitiallyUnownedClassData
{
	public TypeClassData GTypeClass;
	public IntPtr ConstructProperties;
	public IntPtr Constructor;
	public IntPtr SetProperty;
	public IntPtr GetProperty;
	public IntPtr Dispose;
	public IntPtr Finalize;
	public IntPtr DispatchPropertiesChanged;
	public IntPtr Notify;
	public IntPtr Constructed;
	public nuint Flags;
	public nuint NConstructProperties;
	public IntPtr Pspecs;
	public nuint NPspecs;
	public IntPtr Pdummy0;
	public IntPtr Pdummy1;
	public IntPtr Pdummy2;
}

[StructLayout(LayoutKind.Sequential)]
public struct ParamSpecData
{
	public TypeInstanceData GTypeInstance;
	public IntPtr Name;
	public GObject.ParamFlags Flags;
	public nuint ValueType;
	public nuint OwnerType;
	public IntPtr Nick;
	public IntPtr Blurb;
	public IntPtr Qdata;
	public uint RefCount;
	public uint ParamId;
}
