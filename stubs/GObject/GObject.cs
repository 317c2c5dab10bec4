// Stand-in replacement for the GLib/GObject bindings that these Gst bindings were written against,
// written from their callers. This file: the public GObject namespace.
namespace GObject;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GObject.Internal;

/// <summary>Makes sure GObject's native library can be used. The imports name Debian's library
/// file directly, so there is nothing to resolve.</summary>
public static class Module
{
	public static void Initialize()
	{
		GLib.Module.Initialize();
	}
}

/// <summary>A class or interface that knows its GType.</summary>
public interface GTypeProvider
{
	static abstract Type GetGType();
}

/// <summary>A class that can wrap a native pointer.</summary>
public interface InstanceFactory
{
	static abstract object Create(IntPtr handle, bool ownsHandle);
}

/// <summary>A wrapper of a native instance.</summary>
public interface NativeObject
{
}

/// <summary>Names the handle class of a wrapper class.</summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
public sealed class HandleAttribute<T> : Attribute where T : SafeHandle
{
}

/// <summary>A GType.</summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct Type : IEquatable<Type>
{
	public readonly nuint Value;

	public Type(nuint value)
	{
		Value = value;
	}

	private static Type Fundamental(int id) => new((nuint) (id << 2));

	public static readonly Type Invalid = new(0);
	public static readonly Type None = Fundamental(1);
	public static readonly Type Boolean = Fundamental(5);
	public static readonly Type Int = Fundamental(6);
	public static readonly Type UInt = Fundamental(7);
	public static readonly Type Int64 = Fundamental(10);
	public static readonly Type UInt64 = Fundamental(11);
	public static readonly Type Double = Fundamental(15);
	public static readonly Type String = Fundamental(16);
	public static readonly Type Pointer = Fundamental(17);
	public static readonly Type Object = Fundamental(20);

	public static Type FromName(string name)
	{
		using var nameHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
		return new(Internal.Native.TypeFromName(nameHandle));
	}

	public string Name => Marshal.PtrToStringUTF8(Internal.Native.TypeName(Value)) ?? string.Empty;
	public Type Parent => new(Internal.Native.TypeParent(Value));

	public override string ToString() => Name;
	public bool Equals(Type other) => Value == other.Value;
	public override bool Equals(object? obj) => obj is Type other && Equals(other);
	public override int GetHashCode() => Value.GetHashCode();
	public static bool operator ==(Type a, Type b) => a.Value == b.Value;
	public static bool operator !=(Type a, Type b) => a.Value != b.Value;

	public static implicit operator nuint(Type type) => type.Value;
	public static implicit operator Type(nuint value) => new(value);
}

/// <summary>A GValue. A new one is empty until initialised with a type.</summary>
public class Value : IDisposable
{
	public ValueHandle Handle { get; }

	public Value() : this(ValueOwnedHandle.Create()) { }

	public Value(ValueHandle handle)
	{
		Handle = handle;
	}

	public Value(Type type) : this()
	{
		Init(type);
	}

	public Value(bool value) : this(Type.Boolean) => Set(value);
	public Value(int value) : this(Type.Int) => Set(value);
	public Value(uint value) : this(Type.UInt) => Set(value);
	public Value(long value) : this(Type.Int64) => Set(value);
	public Value(ulong value) : this(Type.UInt64) => Set(value);
	public Value(double value) : this(Type.Double) => Set(value);
	public Value(string? value) : this(Type.String) => Set(value);
	public Value(Object? value) : this(value is null ? Type.Object : Internal.InstanceWrapper.GetTypeOfInstance(value.Handle.DangerousGetHandle())) => Set(value);

	/// <summary>The type the value holds (G_VALUE_TYPE); 0 while it is empty.</summary>
	public Type Type => new((nuint) Marshal.ReadIntPtr(Handle.DangerousGetHandle()));

	public void Init(Type type) => Internal.Native.ValueInit(Handle, type.Value);

	public bool GetBoolean() => Internal.Native.ValueGetBoolean(Handle);
	public int GetInt() => Internal.Native.ValueGetInt(Handle);
	public uint GetUint() => Internal.Native.ValueGetUint(Handle);
	public long GetInt64() => Internal.Native.ValueGetInt64(Handle);
	public ulong GetUint64() => Internal.Native.ValueGetUint64(Handle);
	public double GetDouble() => Internal.Native.ValueGetDouble(Handle);
	public string? GetString() => Marshal.PtrToStringUTF8(Internal.Native.ValueGetString(Handle));
	public int GetEnum() => Internal.Native.ValueGetEnum(Handle);
	public uint GetFlags() => Internal.Native.ValueGetFlags(Handle);
	public IntPtr GetPointer() => Internal.Native.ValueGetPointer(Handle);
	public IntPtr GetBoxed() => Internal.Native.ValueGetBoxed(Handle);
	public Type GetGType() => new(Internal.Native.ValueGetGtype(Handle));

	// The typed setters convert to the type the value holds (an empty value takes the argument's type).
	public void Set(bool value) => Internal.ValueConversion.Set(this, value);
	public void Set(int value) => Internal.ValueConversion.Set(this, value);
	public void Set(uint value) => Internal.ValueConversion.Set(this, value);
	public void Set(long value) => Internal.ValueConversion.Set(this, value);
	public void Set(ulong value) => Internal.ValueConversion.Set(this, value);
	public void Set(float value) => Internal.ValueConversion.Set(this, value);
	public void Set(double value) => Internal.ValueConversion.Set(this, value);
	public void Set(string? value)
	{
		if (Type.Value == 0)
			Init(Type.String);
		using var str = GLib.Internal.NullableUtf8StringOwnedHandle.Create(value);
		Internal.Native.ValueSetString(Handle, str);
	}
	public void Set(Object? value) => Internal.ValueConversion.Set(this, value);

	/// <summary>Sets the value from a managed object, converted to the type the value holds.</summary>
	public void Set(object? value) => Internal.ValueConversion.Set(this, value);

	/// <summary>The content as a managed object of the requested type.</summary>
	public T Extract<T>() => (T) Extract(typeof(T))!;

	internal object? Extract(System.Type type) => Internal.ValueConversion.Extract(this, type);

	public void Dispose() => Handle.Dispose();
}

/// <summary>A GValueArray (boxed).</summary>
public sealed class ValueArray : GLib.BoxedRecord, GTypeProvider, InstanceFactory, IDisposable
{
	public ValueArrayHandle Handle { get; }

	public ValueArray(ValueArrayHandle handle)
	{
		Handle = handle;
	}


	public static Type GetGType() => new(Internal.Native.ValueArrayGetType());

	static object InstanceFactory.Create(IntPtr handle, bool ownsHandle)
		=> new ValueArray(ownsHandle ? new ValueArrayOwnedHandle(handle) : ValueArrayOwnedHandle.FromUnowned(handle));

	IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

	public void Dispose() => Handle.Dispose();
}

/// <summary>Data a legacy constructor passes to the base constructor: the handle of the new
/// instance and the set-up to run once the managed object exists.</summary>
public sealed class CreationData
{
	public ObjectHandle Handle { get; init; } = null!;
	public Action<Object>? Setup { get; init; }
}

/// <summary>A property name and value used to construct an object.</summary>
public sealed class ConstructArgument
{
	public string Name { get; }
	public Value Value { get; }

	public ConstructArgument(string name, Value value)
	{
		Name = name;
		Value = value;
	}
}

/// <summary>A GObject, wrapped. The wrapper holds a toggle reference (see <see cref="InstanceCache"/>).</summary>
public class Object : IDisposable, NativeObject, GTypeProvider, InstanceFactory
{
	public ObjectHandle Handle { get; }

	protected internal Object(ObjectHandle handle)
	{
		Handle = handle;
	}

	/// <summary>This constructor is a workaround to keep legacy APIs alive. Do not use it.</summary>
	protected Object(CreationData data)
	{
		Handle = data.Handle;
		data.Setup?.Invoke(this);
	}

	public static Type GetGType() => new(Internal.Object.GetGType());

	static object InstanceFactory.Create(IntPtr handle, bool ownsHandle)
	{
		var result = new Object(new ObjectHandle(handle));
		InstanceCache.AddToggleRef(result);
		return result;
	}

	/// <summary>Reads a property into a value (initialised to the property's type if empty).</summary>
	public void GetProperty(string propertyName, Value value)
	{
		using var name = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(propertyName);
		Internal.Object.GetProperty(Handle.DangerousGetHandle(), name, value.Handle);
		GC.KeepAlive(this);
	}

	public void SetProperty(string propertyName, Value value)
	{
		using var name = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(propertyName);
		Internal.Object.SetProperty(Handle.DangerousGetHandle(), name, value.Handle);
		GC.KeepAlive(this);
	}

	/// <summary>The GType of the native instance.</summary>
	public Type GetInstanceType() => InstanceWrapper.GetTypeOfInstance(Handle.DangerousGetHandle());

	public void Dispose()
	{
		Handle.Dispose();
		GC.SuppressFinalize(this);
	}
}

/// <summary>A GInitiallyUnowned, wrapped.</summary>
public class InitiallyUnowned : Object, GTypeProvider, InstanceFactory
{
	protected internal InitiallyUnowned(ObjectHandle handle) : base(handle)
	{
	}

	/// <summary>This constructor is a workaround to keep legacy APIs alive. Do not use it.</summary>
	protected InitiallyUnowned(CreationData data) : base(data)
	{
	}

	public static new Type GetGType() => new(Internal.Native.InitiallyUnownedGetType());

	static object InstanceFactory.Create(IntPtr handle, bool ownsHandle)
	{
		var result = new InitiallyUnowned(new InitiallyUnownedHandle(handle));
		InstanceCache.AddToggleRef(result);
		return result;
	}
}

/// <summary>A fundamental type instance, seen through its pointer.</summary>
public class Fundamental
{
	public IntPtr Handle { get; }

	public Fundamental(IntPtr handle)
	{
		Handle = handle;
	}
}

/// <summary>GParamFlags.</summary>
[Flags]
public enum ParamFlags : uint
{
	Readable = 1 << 0,
	Writable = 1 << 1,
	Readwrite = Readable | Writable,
	Construct = 1 << 2,
	ConstructOnly = 1 << 3,
	LaxValidation = 1 << 4,
	StaticName = 1 << 5,
	Private = StaticName,
	StaticNick = 1 << 6,
	StaticBlurb = 1 << 7,
	ExplicitNotify = 1 << 30,
	Deprecated = 1u << 31,
}

/// <summary>A GParamSpec. The wrapper holds a reference (sinking a floating one) until it is collected.</summary>
public class ParamSpec : Fundamental
{
	public ParamSpec(IntPtr handle) : base(handle)
	{
		if (handle != IntPtr.Zero)
			Internal.Native.ParamSpecRefSink(handle);
	}

	~ParamSpec()
	{
		if (Handle != IntPtr.Zero)
			Internal.Native.ParamSpecUnref(Handle);
	}

	private ParamSpecData Data => Marshal.PtrToStructure<ParamSpecData>(Handle);

	public string Name => Marshal.PtrToStringUTF8(Data.Name) ?? string.Empty;
	public ParamFlags Flags => Data.Flags;
	public Type ValueType => new(Data.ValueType);
}

/// <summary>The GObject property named <c>name</c> of objects of class <typeparamref name="TObject"/>.</summary>
public class Property<T, TObject> where TObject : Object
{
	public string Name { get; }

	public Property(string name, string managedName)
	{
		Name = name;
	}

	public T Get(TObject obj)
	{
		using var value = new Value();
		obj.GetProperty(Name, value);
		return value.Extract<T>();
	}

	public void Set(TObject obj, T value)
	{
		using var gvalue = new Value(InstanceWrapper.GetPropertyType(obj, Name));
		gvalue.Set((object?) value);
		obj.SetProperty(Name, gvalue);
	}
}

/// <summary>The arguments of a signal emission: Args[0] is the emitter, then the signal's parameters.</summary>
public class SignalArgs : EventArgs
{
	public Value[] Args { get; internal set; } = Array.Empty<Value>();

	public static T Extract<T>(Value value) => value.Extract<T>();
}

public delegate void SignalHandler<TSender>(TSender sender, EventArgs args) where TSender : Object;

public delegate void SignalHandler<TSender, TArgs>(TSender sender, TArgs args) where TSender : Object where TArgs : SignalArgs;

/// <summary>A signal without parameters beyond its emitter.</summary>
public class Signal<TSender> where TSender : Object
{
	private readonly SignalConnections connections = new();

	public string Name { get; }

	public Signal(string name, string on)
	{
		Name = name;
	}

	public void Connect(TSender sender, SignalHandler<TSender> handler, bool after = false, string? detail = null)
	{
		connections.Connect(sender, Name, detail, after, handler, args => handler((TSender) args.sender, EventArgs.Empty));
	}

	public void Connect(TSender sender, SignalHandler<TSender> handler, bool afterEvent) => Connect(sender, handler, after: afterEvent);

	public void Disconnect(TSender sender, SignalHandler<TSender> handler) => connections.Disconnect(sender, handler);
}

/// <summary>A signal whose parameters are read through <typeparamref name="TArgs"/>.</summary>
public class Signal<TSender, TArgs> where TSender : Object where TArgs : SignalArgs, new()
{
	private readonly SignalConnections connections = new();

	public string Name { get; }

	public Signal(string name, string on)
	{
		Name = name;
	}

	public void Connect(TSender sender, SignalHandler<TSender, TArgs> handler, bool after = false, string? detail = null)
	{
		connections.Connect(sender, Name, detail, after, handler, args => handler((TSender) args.sender, new TArgs { Args = args.values }));
	}

	public void Connect(TSender sender, SignalHandler<TSender, TArgs> handler, bool afterEvent) => Connect(sender, handler, after: afterEvent);

	public void Disconnect(TSender sender, SignalHandler<TSender, TArgs> handler) => connections.Disconnect(sender, handler);
}
