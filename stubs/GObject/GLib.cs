// Stand-in replacement for the GLib/GObject bindings that these Gst bindings were written against,
// written from their callers. This file: the public GLib namespace.
namespace GLib;

using System;
using System.Runtime.InteropServices;
using GLib.Internal;

/// <summary>Makes sure GLib's native library can be used. The imports name Debian's library file
/// directly, so there is nothing to resolve.</summary>
public static class Module
{
	public static void Initialize()
	{
	}
}

/// <summary>Marks the library version that introduced a member, e.g. [Version("1.2")].</summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
public sealed class VersionAttribute : Attribute
{
	public string Version { get; }

	public VersionAttribute(string version)
	{
		Version = version;
	}
}

/// <summary>GLib's memory functions.</summary>
public static class Functions
{
	public static void Free(IntPtr mem) => Native.Free(mem);
	public static IntPtr Malloc(nuint nBytes) => Native.Malloc(nBytes);
	public static IntPtr MallocN(nuint nBlocks, nuint nBlockBytes) => Native.MallocN(nBlocks, nBlockBytes);
	public static IntPtr Memdup2(IntPtr mem, nuint byteSize) => Native.Memdup2(mem, byteSize);
}

/// <summary>Raised for exceptions thrown by managed code that runs inside a native callback.</summary>
public static class UnhandledException
{
	public static event EventHandler<UnhandledExceptionEventArgs>? Handler;

	public static void Raise(Exception exception)
	{
		Handler?.Invoke(null, new UnhandledExceptionEventArgs(exception, false));
	}
}

/// <summary>A record that is a GLib boxed type.</summary>
public interface BoxedRecord
{
	IntPtr GetHandle();
}

/// <summary>Helpers for structs laid out as native ABI structs (imported with using static).</summary>
public static class AbiStructExtension
{
}

/// <summary>Helpers for custom ABI structs (imported with using static).</summary>
public static class AbiCustomStructExtension
{
}

/// <summary>Compares two values; the native user data is not passed on.</summary>
public delegate int CompareDataFunc(IntPtr a, IntPtr b);

/// <summary>A GQuark: a number standing for a string.</summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct Quark : IEquatable<Quark>
{
	public readonly uint Value;

	public Quark(uint value)
	{
		Value = value;
	}

	public static Quark FromString(string str)
	{
		using var handle = NonNullableUtf8StringOwnedHandle.Create(str);
		return new Quark(Native.QuarkFromString(handle));
	}

	public override string ToString() => Marshal.PtrToStringUTF8(Native.QuarkToString(Value)) ?? string.Empty;

	public bool Equals(Quark other) => Value == other.Value;
	public override bool Equals(object? obj) => obj is Quark other && Equals(other);
	public override int GetHashCode() => Value.GetHashCode();
	public static bool operator ==(Quark a, Quark b) => a.Value == b.Value;
	public static bool operator !=(Quark a, Quark b) => a.Value != b.Value;

	public static implicit operator uint(Quark quark) => quark.Value;
	public static implicit operator Quark(uint value) => new(value);
}

/// <summary>A GError, wrapped.</summary>
public sealed class Error
{
	public ErrorHandle Handle { get; }

	public Error(ErrorHandle handle)
	{
		Handle = handle;
	}

	public Error(Quark domain, int code, string message)
	{
		using var messageHandle = NonNullableUtf8StringOwnedHandle.Create(message);
		Handle = ErrorOwnedHandle.New(domain, code, messageHandle);
	}
}

/// <summary>An exception carrying a GError's domain and message.</summary>
public sealed class GException : Exception
{
	public Quark Domain { get; }

	public GException(ErrorHandle error) : base(error.GetMessage())
	{
		Domain = error.GetDomain();
		error.Dispose();
	}
}

/// <summary>A GList.</summary>
public sealed class List
{
	public ListHandle Handle { get; }

	public List(ListHandle handle)
	{
		Handle = handle;
	}

	/// <summary>A new list of copies of the strings, in order (a GList of utf8 for a native call).</summary>
	public static List FromStrings(params string[] items)
	{
		var list = IntPtr.Zero;
		foreach (var item in items)
			list = Native.ListAppend(list, Native.StringToPtr(item));
		return new List(new StringListOwnedHandle(list));
	}

	/// <summary>The number of elements.</summary>
	public uint Length() => Handle.IsInvalid ? 0 : Native.ListLength(Handle.DangerousGetHandle());

	/// <summary>The data pointers of the elements, in order.</summary>
	public IntPtr[] ToArray()
	{
		var result = new System.Collections.Generic.List<IntPtr>();
		for (var node = Handle.IsInvalid ? IntPtr.Zero : Handle.DangerousGetHandle(); node != IntPtr.Zero; node = Marshal.ReadIntPtr(node, IntPtr.Size))
			result.Add(Marshal.ReadIntPtr(node));
		return result.ToArray();
	}
}

/// <summary>A GHashTable.</summary>
public sealed class HashTable
{
	public HashTableHandle Handle { get; }

	public HashTable(HashTableHandle handle)
	{
		Handle = handle;
	}
}

/// <summary>A GDateTime.</summary>
public sealed class DateTime
{
	public DateTimeOwnedHandle Handle { get; }

	public DateTime(DateTimeOwnedHandle handle)
	{
		Handle = handle;
	}

	public int GetYear() => Native.DateTimeGetYear(Handle);
	public int GetMonth() => Native.DateTimeGetMonth(Handle);
	public int GetDayOfMonth() => Native.DateTimeGetDayOfMonth(Handle);
	public int GetHour() => Native.DateTimeGetHour(Handle);
	public int GetMinute() => Native.DateTimeGetMinute(Handle);
	public double GetSeconds() => Native.DateTimeGetSeconds(Handle);
}

/// <summary>A GThread.</summary>
public sealed class Thread
{
	public ThreadOwnedHandle Handle { get; }

	public Thread(ThreadOwnedHandle handle)
	{
		Handle = handle;
	}
}

/// <summary>A GOptionGroup.</summary>
public sealed class OptionGroup
{
	public OptionGroupHandle Handle { get; }

	public OptionGroup(OptionGroupHandle handle)
	{
		Handle = handle;
	}
}
