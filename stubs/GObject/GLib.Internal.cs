// Stand-in replacement for the GLib/GObject bindings that these Gst bindings were written against,
// written from their callers. This file: GLib.Internal (native imports, handles, delegates).
namespace GLib.Internal;

using System;
using System.Runtime.InteropServices;
using System.Text;

internal static class Native
{
	/// <summary>
	/// The library is named here by a fixed Linux file name, whereas the bindings this imitates
	/// resolve GLib's library file per platform when they load it.
	/// </summary>
	internal const string Lib = "libglib-2.0.so.0";

	[DllImport(Lib, EntryPoint = "g_free")] internal static extern void Free(IntPtr mem);
	[DllImport(Lib, EntryPoint = "g_malloc")] internal static extern IntPtr Malloc(nuint nBytes);
	[DllImport(Lib, EntryPoint = "g_malloc0")] internal static extern IntPtr Malloc0(nuint nBytes);
	[DllImport(Lib, EntryPoint = "g_malloc_n")] internal static extern IntPtr MallocN(nuint nBlocks, nuint nBlockBytes);
	[DllImport(Lib, EntryPoint = "g_memdup2")] internal static extern IntPtr Memdup2(IntPtr mem, nuint byteSize);
	[DllImport(Lib, EntryPoint = "g_strfreev")] internal static extern void Strfreev(IntPtr strArray);
	[DllImport(Lib, EntryPoint = "g_quark_from_string")] internal static extern uint QuarkFromString(NonNullableUtf8StringHandle str);
	[DllImport(Lib, EntryPoint = "g_quark_to_string")] internal static extern IntPtr QuarkToString(uint quark);
	[DllImport(Lib, EntryPoint = "g_error_new_literal")] internal static extern ErrorOwnedHandle ErrorNewLiteral(uint domain, int code, NonNullableUtf8StringHandle message);
	[DllImport(Lib, EntryPoint = "g_error_free")] internal static extern void ErrorFree(IntPtr error);
	[DllImport(Lib, EntryPoint = "g_list_length")] internal static extern uint ListLength(IntPtr list);
	[DllImport(Lib, EntryPoint = "g_list_free")] internal static extern void ListFree(IntPtr list);
	[DllImport(Lib, EntryPoint = "g_list_append")] internal static extern IntPtr ListAppend(IntPtr list, IntPtr data);
	[DllImport(Lib, EntryPoint = "g_hash_table_unref")] internal static extern void HashTableUnref(IntPtr table);
	[DllImport(Lib, EntryPoint = "g_date_time_ref")] internal static extern IntPtr DateTimeRef(IntPtr datetime);
	[DllImport(Lib, EntryPoint = "g_date_time_unref")] internal static extern void DateTimeUnref(IntPtr datetime);
	[DllImport(Lib, EntryPoint = "g_date_time_get_year")] internal static extern int DateTimeGetYear(DateTimeHandle datetime);
	[DllImport(Lib, EntryPoint = "g_date_time_get_month")] internal static extern int DateTimeGetMonth(DateTimeHandle datetime);
	[DllImport(Lib, EntryPoint = "g_date_time_get_day_of_month")] internal static extern int DateTimeGetDayOfMonth(DateTimeHandle datetime);
	[DllImport(Lib, EntryPoint = "g_date_time_get_hour")] internal static extern int DateTimeGetHour(DateTimeHandle datetime);
	[DllImport(Lib, EntryPoint = "g_date_time_get_minute")] internal static extern int DateTimeGetMinute(DateTimeHandle datetime);
	[DllImport(Lib, EntryPoint = "g_date_time_get_seconds")] internal static extern double DateTimeGetSeconds(DateTimeHandle datetime);
	[DllImport(Lib, EntryPoint = "g_thread_ref")] internal static extern IntPtr ThreadRef(IntPtr thread);
	[DllImport(Lib, EntryPoint = "g_thread_unref")] internal static extern void ThreadUnref(IntPtr thread);
	[DllImport(Lib, EntryPoint = "g_option_group_unref")] internal static extern void OptionGroupUnref(IntPtr group);

	/// <summary>Copies a string into memory from g_malloc, NUL-terminated; null gives NULL.</summary>
	internal static IntPtr StringToPtr(string? str)
	{
		if (str is null)
			return IntPtr.Zero;
		var bytes = Encoding.UTF8.GetBytes(str);
		var ptr = Malloc((nuint) bytes.Length + 1);
		Marshal.Copy(bytes, 0, ptr, bytes.Length);
		Marshal.WriteByte(ptr, bytes.Length, 0);
		return ptr;
	}
}

/// <summary>Helpers for strings (imported with using static).</summary>
public static class StringHelper
{
	public static IntPtr StringToPtrUtf8(string? str) => Native.StringToPtr(str);
}

public delegate void DestroyNotify(IntPtr data);
public delegate int CompareFunc(IntPtr a, IntPtr b);
public delegate int CompareDataFunc(IntPtr a, IntPtr b, IntPtr userData);

/// <summary>Adapter for a <see cref="GLib.CompareDataFunc"/> that native code uses only during the call.</summary>
public class CompareDataFuncCallHandler
{
	private readonly GLib.CompareDataFunc managedCallback;
	public CompareDataFunc NativeCallback;

	public CompareDataFuncCallHandler(GLib.CompareDataFunc managed)
	{
		managedCallback = managed;
		NativeCallback = (IntPtr a, IntPtr b, IntPtr userData) =>
		{
			try
			{
				return managedCallback(a, b);
			}
			catch (Exception e)
			{
				UnhandledException.Raise(e);
				throw;
			}
		};
	}
}

// ---- Base of the handles: a pointer that is invalid when NULL.

public abstract class PointerHandle : SafeHandle
{
	protected PointerHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
	public override bool IsInvalid => handle == IntPtr.Zero;
}

// ---- UTF-8 strings

public abstract class NullableUtf8StringHandle : PointerHandle
{
	protected NullableUtf8StringHandle(bool ownsHandle) : base(ownsHandle) { }
	public string? ConvertToString() => handle == IntPtr.Zero ? null : Marshal.PtrToStringUTF8(handle);
}

public class NullableUtf8StringOwnedHandle : NullableUtf8StringHandle
{
	public NullableUtf8StringOwnedHandle() : base(true) { }
	public NullableUtf8StringOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }
	public static NullableUtf8StringOwnedHandle Create(string? str) => new(Native.StringToPtr(str));
	protected override bool ReleaseHandle() { Native.Free(handle); return true; }
}

public class NullableUtf8StringUnownedHandle : NullableUtf8StringHandle
{
	private static NullableUtf8StringUnownedHandle? nullHandle;
	public static NullableUtf8StringUnownedHandle NullHandle => nullHandle ??= new NullableUtf8StringUnownedHandle();
	public NullableUtf8StringUnownedHandle() : base(false) { }
	public NullableUtf8StringUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }
	/// <summary>Copies the string into memory that the callee takes over; it is never freed here.</summary>
	public static NullableUtf8StringUnownedHandle Create(string? str) => new(Native.StringToPtr(str));
	protected override bool ReleaseHandle() => true;
}

public abstract class NonNullableUtf8StringHandle : PointerHandle
{
	protected NonNullableUtf8StringHandle(bool ownsHandle) : base(ownsHandle) { }
	public string ConvertToString()
	{
		if (handle == IntPtr.Zero)
			throw new InvalidOperationException("The native string is NULL although it must not be");
		return Marshal.PtrToStringUTF8(handle)!;
	}
}

public class NonNullableUtf8StringOwnedHandle : NonNullableUtf8StringHandle
{
	public NonNullableUtf8StringOwnedHandle() : base(true) { }
	public NonNullableUtf8StringOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }
	public static NonNullableUtf8StringOwnedHandle Create(string str) => new(Native.StringToPtr(str ?? throw new ArgumentNullException(nameof(str))));
	protected override bool ReleaseHandle() { Native.Free(handle); return true; }
}

public class NonNullableUtf8StringUnownedHandle : NonNullableUtf8StringHandle
{
	public NonNullableUtf8StringUnownedHandle() : base(false) { }
	public NonNullableUtf8StringUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }
	/// <summary>Copies the string into memory that the callee keeps; it is never freed here.</summary>
	public static NonNullableUtf8StringUnownedHandle Create(string str) => new(Native.StringToPtr(str ?? throw new ArgumentNullException(nameof(str))));
	protected override bool ReleaseHandle() => true;
}

// ---- Platform (file name) strings: GLib's file name encoding is UTF-8 on these systems.

public abstract class NullablePlatformStringHandle : PointerHandle
{
	protected NullablePlatformStringHandle(bool ownsHandle) : base(ownsHandle) { }
	public string? ConvertToString() => handle == IntPtr.Zero ? null : Marshal.PtrToStringUTF8(handle);
}

public class NullablePlatformStringUnownedHandle : NullablePlatformStringHandle
{
	public NullablePlatformStringUnownedHandle() : base(false) { }
	public NullablePlatformStringUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }
	protected override bool ReleaseHandle() => true;
}

public abstract class NonNullablePlatformStringHandle : PointerHandle
{
	protected NonNullablePlatformStringHandle(bool ownsHandle) : base(ownsHandle) { }
	public string ConvertToString()
	{
		if (handle == IntPtr.Zero)
			throw new InvalidOperationException("The native string is NULL although it must not be");
		return Marshal.PtrToStringUTF8(handle)!;
	}
}

public class NonNullablePlatformStringOwnedHandle : NonNullablePlatformStringHandle
{
	public NonNullablePlatformStringOwnedHandle() : base(true) { }
	public NonNullablePlatformStringOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }
	public static NonNullablePlatformStringOwnedHandle Create(string str) => new(Native.StringToPtr(str ?? throw new ArgumentNullException(nameof(str))));
	protected override bool ReleaseHandle() { Native.Free(handle); return true; }
}

// ---- UTF-8 string arrays

/// <summary>A NULL-terminated array of UTF-8 strings (gchar**).</summary>
public abstract class Utf8StringArrayNullTerminatedHandle : PointerHandle
{
	protected Utf8StringArrayNullTerminatedHandle(bool ownsHandle) : base(ownsHandle) { }

	public string[]? ConvertToStringArray()
	{
		if (handle == IntPtr.Zero)
			return null;
		var result = new System.Collections.Generic.List<string>();
		for (var i = 0; ; i++)
		{
			var str = Marshal.ReadIntPtr(handle, i * IntPtr.Size);
			if (str == IntPtr.Zero)
				break;
			result.Add(Marshal.PtrToStringUTF8(str)!);
		}
		return result.ToArray();
	}

	internal static IntPtr Allocate(string[] strings, int extra)
	{
		var array = Native.Malloc0((nuint) ((strings.Length + extra) * IntPtr.Size));
		for (var i = 0; i < strings.Length; i++)
			Marshal.WriteIntPtr(array, i * IntPtr.Size, Native.StringToPtr(strings[i]));
		return array;
	}
}

public class Utf8StringArrayNullTerminatedOwnedHandle : Utf8StringArrayNullTerminatedHandle
{
	public Utf8StringArrayNullTerminatedOwnedHandle() : base(true) { }
	public Utf8StringArrayNullTerminatedOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }
	public static Utf8StringArrayNullTerminatedOwnedHandle Create(string[] strings) => new(Allocate(strings ?? throw new ArgumentNullException(nameof(strings)), 1));
	protected override bool ReleaseHandle() { Native.Strfreev(handle); return true; }
}

public class Utf8StringArrayNullTerminatedUnownedHandle : Utf8StringArrayNullTerminatedHandle
{
	private static Utf8StringArrayNullTerminatedUnownedHandle? nullHandle;
	public static Utf8StringArrayNullTerminatedUnownedHandle NullHandle => nullHandle ??= new Utf8StringArrayNullTerminatedUnownedHandle();
	public Utf8StringArrayNullTerminatedUnownedHandle() : base(false) { }
	public Utf8StringArrayNullTerminatedUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }
	protected override bool ReleaseHandle() => true;
}

/// <summary>An array of UTF-8 strings with a separate length (argc/argv); also NULL-terminated.</summary>
public abstract class Utf8StringArraySizedHandle : PointerHandle
{
	protected Utf8StringArraySizedHandle(bool ownsHandle) : base(ownsHandle) { }

	/// <summary>The number of strings in the array.</summary>
	public int Size { get; set; }

	public string[] ConvertToStringArray()
	{
		var result = new string[handle == IntPtr.Zero ? 0 : Size];
		for (var i = 0; i < result.Length; i++)
			result[i] = Marshal.PtrToStringUTF8(Marshal.ReadIntPtr(handle, i * IntPtr.Size)) ?? string.Empty;
		return result;
	}
}

public class Utf8StringArraySizedOwnedHandle : Utf8StringArraySizedHandle
{
	// Native code may reorder or drop entries (argument parsing does), so the strings that were
	// allocated are remembered here and freed from this list.
	private IntPtr[] allocated = Array.Empty<IntPtr>();

	public Utf8StringArraySizedOwnedHandle() : base(true) { }
	public Utf8StringArraySizedOwnedHandle(IntPtr ptr, int size) : base(true) { SetHandle(ptr); Size = size; }

	public static Utf8StringArraySizedOwnedHandle Create(string[] strings)
	{
		strings ??= Array.Empty<string>();
		var result = new Utf8StringArraySizedOwnedHandle(Utf8StringArrayNullTerminatedHandle.Allocate(strings, 1), strings.Length);
		result.allocated = new IntPtr[strings.Length];
		for (var i = 0; i < strings.Length; i++)
			result.allocated[i] = Marshal.ReadIntPtr(result.handle, i * IntPtr.Size);
		return result;
	}

	protected override bool ReleaseHandle()
	{
		foreach (var str in allocated)
			Native.Free(str);
		Native.Free(handle);
		return true;
	}
}

// ---- GError

public abstract class ErrorHandle : PointerHandle
{
	protected ErrorHandle(bool ownsHandle) : base(ownsHandle) { }

	// GError: { GQuark domain; gint code; gchar *message; }
	public Quark GetDomain() => new((uint) Marshal.ReadInt32(handle));
	public string GetMessage() => Marshal.PtrToStringUTF8(Marshal.ReadIntPtr(handle, 8)) ?? string.Empty;
}

public class ErrorOwnedHandle : ErrorHandle
{
	public ErrorOwnedHandle() : base(true) { }
	public ErrorOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }
	internal static ErrorOwnedHandle New(Quark domain, int code, NonNullableUtf8StringHandle message) => Native.ErrorNewLiteral(domain.Value, code, message);
	protected override bool ReleaseHandle() { Native.ErrorFree(handle); return true; }
}

public class ErrorUnownedHandle : ErrorHandle
{
	private static ErrorUnownedHandle? nullHandle;
	public static ErrorUnownedHandle NullHandle => nullHandle ??= new ErrorUnownedHandle();
	public ErrorUnownedHandle() : base(false) { }
	public ErrorUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }
	protected override bool ReleaseHandle() => true;
}

// ---- GList (the list cells only; the elements are not freed)

public abstract class ListHandle : PointerHandle
{
	protected ListHandle(bool ownsHandle) : base(ownsHandle) { }
}

public class ListOwnedHandle : ListHandle
{
	public ListOwnedHandle() : base(true) { }
	public ListOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }
	protected override bool ReleaseHandle() { Native.ListFree(handle); return true; }
}

/// <summary>Owns a list of strings from g_malloc: the strings are freed with the cells.</summary>
public class StringListOwnedHandle : ListOwnedHandle
{
	public StringListOwnedHandle(IntPtr ptr) : base(ptr) { }

	protected override bool ReleaseHandle()
	{
		for (var node = handle; node != IntPtr.Zero; node = Marshal.ReadIntPtr(node, IntPtr.Size))
			Native.Free(Marshal.ReadIntPtr(node));
		return base.ReleaseHandle();
	}
}

public class ListUnownedHandle : ListHandle
{
	private static ListUnownedHandle? nullHandle;
	public static ListUnownedHandle NullHandle => nullHandle ??= new ListUnownedHandle();
	public ListUnownedHandle() : base(false) { }
	public ListUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }
	protected override bool ReleaseHandle() => true;
}

// ---- GHashTable

public abstract class HashTableHandle : PointerHandle
{
	protected HashTableHandle(bool ownsHandle) : base(ownsHandle) { }
}

public class HashTableOwnedHandle : HashTableHandle
{
	public HashTableOwnedHandle() : base(true) { }
	public HashTableOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }
	protected override bool ReleaseHandle() { Native.HashTableUnref(handle); return true; }
}

public class HashTableUnownedHandle : HashTableHandle
{
	private static HashTableUnownedHandle? nullHandle;
	public static HashTableUnownedHandle NullHandle => nullHandle ??= new HashTableUnownedHandle();
	public HashTableUnownedHandle() : base(false) { }
	public HashTableUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }
	protected override bool ReleaseHandle() => true;
}

// ---- GDateTime

public abstract class DateTimeHandle : PointerHandle
{
	protected DateTimeHandle(bool ownsHandle) : base(ownsHandle) { }

	/// <summary>A new reference that the handle does not release (for transfer-full arguments).</summary>
	public DateTimeUnownedHandle UnownedCopy() => new(Native.DateTimeRef(handle));
	public DateTimeOwnedHandle OwnedCopy() => new(Native.DateTimeRef(handle));
}

public class DateTimeOwnedHandle : DateTimeHandle
{
	public DateTimeOwnedHandle() : base(true) { }
	public DateTimeOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }
	public static DateTimeOwnedHandle FromUnowned(IntPtr ptr) => new(Native.DateTimeRef(ptr));
	protected override bool ReleaseHandle() { Native.DateTimeUnref(handle); return true; }
}

public class DateTimeUnownedHandle : DateTimeHandle
{
	private static DateTimeUnownedHandle? nullHandle;
	public static DateTimeUnownedHandle NullHandle => nullHandle ??= new DateTimeUnownedHandle();
	public DateTimeUnownedHandle() : base(false) { }
	public DateTimeUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }
	protected override bool ReleaseHandle() => true;
}

// ---- GThread

public abstract class ThreadHandle : PointerHandle
{
	protected ThreadHandle(bool ownsHandle) : base(ownsHandle) { }
}

public class ThreadOwnedHandle : ThreadHandle
{
	public ThreadOwnedHandle() : base(true) { }
	public ThreadOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }
	public static ThreadOwnedHandle FromUnowned(IntPtr ptr) => new(ptr == IntPtr.Zero ? IntPtr.Zero : Native.ThreadRef(ptr));
	protected override bool ReleaseHandle() { Native.ThreadUnref(handle); return true; }
}

// ---- GOptionGroup

public abstract class OptionGroupHandle : PointerHandle
{
	protected OptionGroupHandle(bool ownsHandle) : base(ownsHandle) { }
}

public class OptionGroupOwnedHandle : OptionGroupHandle
{
	public OptionGroupOwnedHandle() : base(true) { }
	public OptionGroupOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }
	protected override bool ReleaseHandle() { Native.OptionGroupUnref(handle); return true; }
}

// ---- GBytes

public abstract class BytesHandle : PointerHandle
{
	protected BytesHandle(bool ownsHandle) : base(ownsHandle) { }
}
