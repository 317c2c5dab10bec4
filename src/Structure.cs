/*
 * Wraps a native GStreamer structure handle in a managed class and forwards each operation to the
 * matching Gst.Internal.Structure function, passing Handle as the first argument of every instance
 * call. For the duration of a call, string arguments become UTF-8 handles: owned handles released
 * by a using declaration, or unowned handles for the StaticStr variants. Native results come back
 * as booleans, quarks, types or handles. Handles are wrapped in Structure, IdStr or GObject.Value,
 * and an invalid handle becomes null in the parsing, intersect and value getters. Methods that
 * take a delegate route it through a call handler whose NativeCallback is what native code
 * invokes. Equality, hashing and disposal all defer to Handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst
{
    /// <summary>
    /// A `GstStructure` is a collection of key/value pairs. The keys are expressed as
    /// GQuarks and the values can be of any GType.
    /// 
    /// In addition to these key/value pairs, a `GstStructure` also has a name. The name
    /// starts with a letter and can be filled by letters, numbers and any of
    /// "/-_.:".
    /// 
    /// Structures are usually created to protect and make it easier to handle the
    /// data in GstEvent, GstMessage or GstQuery.
    /// </summary>
    public sealed class Structure : GLib.BoxedRecord, GObject.GTypeProvider, GObject.InstanceFactory, IEquatable<Structure>, IDisposable
    {
        /// <summary>
        /// The owned handle given to every native call; Equals, GetHashCode and Dispose act on it,
        /// and GetHandle exposes its raw pointer.
        /// </summary>
        public Gst.Internal.StructureOwnedHandle Handle { get; }

        /// <summary>
        /// Stores the handle exactly as given, with no copy, so the wrapper takes over whatever
        /// handle the caller passes in.
        /// </summary>
        public Structure(Gst.Internal.StructureOwnedHandle handle)
        {
            Handle = handle;
        }
        
        /// <summary>
        /// Starts from a freshly created managed handle rather than from a native constructor such
        /// as NewEmpty.
        /// </summary>
        public Structure() : this(Gst.Internal.StructureManagedHandle.Create())
        {
        }

        /// <summary>
        /// Factory used when native code hands back a pointer. An owned pointer is wrapped directly
        /// in a new StructureOwnedHandle, while an unowned one goes through
        /// StructureOwnedHandle.FromUnowned, so the wrapper holds a StructureOwnedHandle either
        /// way.
        /// </summary>
        static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle)
        {
            return new Structure(ownsHandle ? new Gst.Internal.StructureOwnedHandle(handle) : Gst.Internal.StructureOwnedHandle.FromUnowned(handle));
        }
        /// <summary>
        /// Parses str and reports through end the text the parser left unread. end is always
        /// assigned, even when the method returns null because the result handle is invalid.
        /// </summary>
        public static Structure FromString(string str, out string end)
        {
            using var strOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(str);
            
            Gst.Internal.StructureOwnedHandle result;
            
            result = Gst.Internal.Structure.FromString(strOwnedHandle, out var endHandle);
            
            // The order matters: the text is read out of endHandle before the handle is disposed
            // on the next line.
            end = endHandle.ConvertToString();
            endHandle.Dispose();
            return result.IsInvalid ? null : new Structure(result);
        }
        /// <summary>
        /// Produces a named structure with no fields; the temporary name handle is disposed when
        /// the method returns.
        /// </summary>
        public static Structure NewEmpty(string name)
        {
            using var nameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
            
            var result = Gst.Internal.Structure.NewEmpty(nameOwnedHandle);
            
            return new Structure(result);
        }
        /// <summary>
        /// Unlike FromString there is no end output, so a caller only learns whether parsing
        /// produced a structure: an invalid native result gives null.
        /// </summary>
        [Version("1.2")]
        public static Structure NewFromString(string str)
        {
            using var strOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(str);
            
            var result = Gst.Internal.Structure.NewFromString(strOwnedHandle);
            return result.IsInvalid ? null : new Structure(result);
        }
        /// <summary>
        /// Same as NewEmpty, but the name arrives as a GLib.Quark, so no string handle is created.
        /// </summary>
        public static Structure NewIdEmpty(GLib.Quark quark)
        {
            var result = Gst.Internal.Structure.NewIdEmpty(quark);
            return new Structure(result);
        }
        /// <param name="name">
        /// the name of the structure as an IdStr
        /// </param>
        [Version("1.26")]
        public static Structure NewIdStrEmpty(Gst.IdStr name)
        {
            // IdStr arguments pass their own Handle straight to native code, with no temporary
            // string handle to create or dispose.
            var result = Gst.Internal.Structure.NewIdStrEmpty(name.Handle);
            return new Structure(result);
        }
        /// <param name="name">
        /// the name of the structure as an IdStr
        /// </param>
        /// <param name="firstfield">
        /// the name of the first field as an IdStr
        /// </param>
        /// <param name="varargs">
        /// variable argument list
        /// </param>
        [Version("1.26")]
        public static Structure NewIdStrValist(Gst.IdStr name, Gst.IdStr firstfield, IntPtr varargs)
        {
            // varargs is forwarded as a raw pointer; nothing in this wrapper reads it or checks it
            // against firstfield.
            var result = Gst.Internal.Structure.NewIdStrValist(name.Handle, firstfield.Handle, varargs);
            return new Structure(result);
        }
        /// <summary>
        /// The name goes into an unowned UTF-8 handle with no using declaration, so, in contrast to
        /// NewEmpty, this method does not release it after the call.
        /// </summary>
        [Version("1.26")]
        public static Structure NewStaticStrEmpty(string name)
        {
            var nameUnownedHandle = GLib.Internal.NonNullableUtf8StringUnownedHandle.Create(name);
            
            var result = Gst.Internal.Structure.NewStaticStrEmpty(nameUnownedHandle);
            return new Structure(result);
        }
        /// <param name="varargs">
        /// variable argument list
        /// </param>
        /// <param name="name">
        /// the name of the structure
        /// </param>
        /// <param name="firstfield">
        /// the name of the first field
        /// </param>
        [Version("1.26")]
        public static Structure NewStaticStrValist(string name, string firstfield, IntPtr varargs)
        {
            // Both strings go into unowned handles, and neither is disposed here, as in
            // NewStaticStrEmpty.
            var nameUnownedHandle = GLib.Internal.NonNullableUtf8StringUnownedHandle.Create(name);
            var firstfieldUnownedHandle = GLib.Internal.NonNullableUtf8StringUnownedHandle.Create(firstfield);
            
            var result = Gst.Internal.Structure.NewStaticStrValist(nameUnownedHandle, firstfieldUnownedHandle, varargs);
            return new Structure(result);
        }
        public static Structure NewValist(string name, string firstfield, IntPtr varargs)
        {
            // Both owned string handles live until the method ends, so they stay valid for the
            // whole native call and are disposed after it.
            using var nameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
            using var firstfieldOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(firstfield);
            
            var result = Gst.Internal.Structure.NewValist(nameOwnedHandle, firstfieldOwnedHandle, varargs);
            return new Structure(result);
        }
        /// <summary>
        /// Queries native code for the registered type on each call; nothing is cached.
        /// </summary>
        public static GObject.Type GetGType()
        {
        
            var result = Gst.Internal.Structure.GetGType();
            return result;
        }
        /// <summary>
        /// Returns only a boolean, whereas Intersect builds and returns the resulting structure.
        /// </summary>
        public bool CanIntersect(Gst.Structure struct2)
        {
            
            var result = Gst.Internal.Structure.CanIntersect(Handle, struct2.Handle);
            return result;
        }
        /// <summary>
        /// The handle from the native copy is wrapped in a new Structure with its own Handle,
        /// separate from this wrapper's.
        /// </summary>
        public Gst.Structure Copy()
        {
        
            var result = Gst.Internal.Structure.Copy(Handle);
            return new Structure(result);
        }
        /// <summary>
        /// A call handler is built from func, and its NativeCallback is what native code invokes.
        /// The user-data argument is IntPtr.Zero because func already travels inside the handler.
        /// </summary>
        [Version("1.6")]
        public void FilterAndMapInPlace(StructureFilterMapFunc func)
        {
            Gst.Internal.StructureFilterMapFuncCallHandler funcManagedCallHandler = new Gst.Internal.StructureFilterMapFuncCallHandler(func);
            Gst.Internal.Structure.FilterAndMapInPlace(Handle, funcManagedCallHandler.NativeCallback, IntPtr.Zero);
        }
        /// <param name="func">
        /// a function to call for each field
        /// </param>
        [Version("1.26")]
        public void FilterAndMapInPlaceIdStr(StructureFilterMapIdStrFunc func)
        {
            // Same handler pattern as FilterAndMapInPlace, but with the IdStr-based callback type.
            Gst.Internal.StructureFilterMapIdStrFuncCallHandler funcManagedCallHandler = new Gst.Internal.StructureFilterMapIdStrFuncCallHandler(func);
            Gst.Internal.Structure.FilterAndMapInPlaceIdStr(Handle, funcManagedCallHandler.NativeCallback, IntPtr.Zero);
        }
        /// <summary>
        /// Acts on the whole structure in place and returns nothing, while the FixateField family
        /// targets one named field and reports a boolean.
        /// </summary>
        public void Fixate()
        {
        
            Gst.Internal.Structure.Fixate(Handle);
        }
        /// <summary>
        /// Each FixateField variant marshals fieldName, passes its typed target if it has one, and
        /// returns the native boolean unchanged.
        /// </summary>
        public bool FixateField(string fieldName)
        {
            using var fieldNameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldName);
            
            var result = Gst.Internal.Structure.FixateField(Handle, fieldNameOwnedHandle);
            return result;
        }
        public bool FixateFieldBoolean(string fieldName, bool target)
        {
            using var fieldNameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldName);
            
            var result = Gst.Internal.Structure.FixateFieldBoolean(Handle, fieldNameOwnedHandle, target);
            return result;
        }
        public bool FixateFieldNearestDouble(string fieldName, double target)
        {
            using var fieldNameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldName);
            
            var result = Gst.Internal.Structure.FixateFieldNearestDouble(Handle, fieldNameOwnedHandle, target);
            return result;
        }
        /// <param name="fieldName">
        /// a field in structure
        /// </param>
        /// <param name="targetDenominator">
        /// the denominator which we wish to fixate to
        /// </param>
        /// <param name="targetNumerator">
        /// the numerator which we wish to fixate to
        /// </param>
        public bool FixateFieldNearestFraction(string fieldName, int targetNumerator, int targetDenominator)
        {
            // The values reach native code as numerator then denominator, so a target of 30/1 is
            // passed as targetNumerator 30 and targetDenominator 1.
            using var fieldNameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldName);
            
            var result = Gst.Internal.Structure.FixateFieldNearestFraction(Handle, fieldNameOwnedHandle, targetNumerator, targetDenominator);
            return result;
        }
        public bool FixateFieldNearestInt(string fieldName, int target)
        {
            using var fieldNameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldName);
            
            var result = Gst.Internal.Structure.FixateFieldNearestInt(Handle, fieldNameOwnedHandle, target);
            return result;
        }
        public bool FixateFieldString(string fieldName, string target)
        {
            using var fieldNameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldName);
            // Both fieldName and target are owned handles, disposed at the end of the method after
            // the native call.
            using var targetOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(target);
            
            var result = Gst.Internal.Structure.FixateFieldString(Handle, fieldNameOwnedHandle, targetOwnedHandle);
            return result;
        }
        /// <summary>
        /// Returns the native boolean from the iteration; func is reached through the handler's
        /// NativeCallback, with IntPtr.Zero as user data.
        /// </summary>
        public bool Foreach(StructureForeachFunc func)
        {
            Gst.Internal.StructureForeachFuncCallHandler funcManagedCallHandler = new Gst.Internal.StructureForeachFuncCallHandler(func);
            var result = Gst.Internal.Structure.Foreach(Handle, funcManagedCallHandler.NativeCallback, IntPtr.Zero);
            return result;
        }
        /// <param name="func">
        /// a function to call for each field
        /// </param>
        [Version("1.26")]
        public bool ForeachIdStr(StructureForeachIdStrFunc func)
        {
            // Same handler pattern as Foreach, but with the IdStr callback type.
            Gst.Internal.StructureForeachIdStrFuncCallHandler funcManagedCallHandler = new Gst.Internal.StructureForeachIdStrFuncCallHandler(func);
            var result = Gst.Internal.Structure.ForeachIdStr(Handle, funcManagedCallHandler.NativeCallback, IntPtr.Zero);
            return result;
        }
        public void Free()
        {
        
            // The unowned copy is a new structure, so Dispose after Free still releases this
            // wrapper's own structure once.
            Gst.Internal.Structure.Free(Handle.UnownedCopy());
        }
        /// <summary>
        /// The typed getters share one shape: marshal the field name, call native code with an out
        /// parameter, and return its boolean. Test that result before relying on value.
        /// </summary>
        public bool GetBoolean(string fieldname, out bool value)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.GetBoolean(Handle, fieldnameOwnedHandle, out value);
            return result;
        }
        public bool GetClockTime(string fieldname, out Gst.ClockTime value)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.GetClockTime(Handle, fieldnameOwnedHandle, out value);
            return result;
        }
        /// <summary>
        /// value is wrapped in a DateTime even when the native call returns false, so callers must
        /// check the result before touching it.
        /// </summary>
        public bool GetDateTime(string fieldname, out Gst.DateTime value)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            Gst.Internal.DateTimeOwnedHandle valueHandle;
            var result = Gst.Internal.Structure.GetDateTime(Handle, fieldnameOwnedHandle, out valueHandle);
            value = new DateTime(valueHandle);
            return result;
        }
        public bool GetDouble(string fieldname, out double value)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.GetDouble(Handle, fieldnameOwnedHandle, out value);
            return result;
        }
        /// <summary>
        /// The value is delivered as a plain int, not a managed enum; convert it to the enum type
        /// that corresponds to enumtype.
        /// </summary>
        public bool GetEnum(string fieldname, GObject.Type enumtype, out int value)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.GetEnum(Handle, fieldnameOwnedHandle, enumtype, out value);
            return result;
        }
        public GObject.Type GetFieldType(string fieldname)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.GetFieldType(Handle, fieldnameOwnedHandle);
            return result;
        }
        /// <summary>
        /// As with GetEnum, the flags come back as a raw uint rather than a managed flags type.
        /// </summary>
        [Version("1.22")]
        public bool GetFlags(string fieldname, GObject.Type flagsType, out uint value)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.GetFlags(Handle, fieldnameOwnedHandle, flagsType, out value);
            return result;
        }
        /// <summary>
        /// Both parts of the flagset come back as separate uint outputs, valueFlags and valueMask.
        /// </summary>
        [Version("1.6")]
        public bool GetFlagset(string fieldname, out uint valueFlags, out uint valueMask)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.GetFlagset(Handle, fieldnameOwnedHandle, out valueFlags, out valueMask);
            return result;
        }
        /// <summary>
        /// For a field holding 30/1, valueNumerator receives 30 and valueDenominator receives 1.
        /// </summary>
        public bool GetFraction(string fieldname, out int valueNumerator, out int valueDenominator)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.GetFraction(Handle, fieldnameOwnedHandle, out valueNumerator, out valueDenominator);
            return result;
        }
        public bool GetInt(string fieldname, out int value)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.GetInt(Handle, fieldnameOwnedHandle, out value);
            return result;
        }
        [Version("1.4")]
        public bool GetInt64(string fieldname, out long value)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.GetInt64(Handle, fieldnameOwnedHandle, out value);
            return result;
        }
        /// <summary>
        /// The native name handle is turned into a managed string; no success flag is involved.
        /// </summary>
        public string GetName()
        {
        
            var result = Gst.Internal.Structure.GetName(Handle);
            return result.ConvertToString();
        }
        public GLib.Quark GetNameId()
        {
        
            var result = Gst.Internal.Structure.GetNameId(Handle);
            return result;
        }
        /// <summary>
        /// The returned IdStr wraps result.OwnedCopy(), not result itself.
        /// </summary>
        [Version("1.26")]
        public Gst.IdStr GetNameIdStr()
        {
        
            var result = Gst.Internal.Structure.GetNameIdStr(Handle);
            return new IdStr(result.OwnedCopy());
        }
        /// <summary>
        /// Unlike the typed getters there is no success flag; the returned handle goes straight to
        /// ConvertToString.
        /// </summary>
        public string GetString(string fieldname)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.GetString(Handle, fieldnameOwnedHandle);
            return result.ConvertToString();
        }
        public bool GetUint(string fieldname, out uint value)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.GetUint(Handle, fieldnameOwnedHandle, out value);
            return result;
        }
        [Version("1.4")]
        public bool GetUint64(string fieldname, out ulong value)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.GetUint64(Handle, fieldnameOwnedHandle, out value);
            return result;
        }
        /// <summary>
        /// args is a raw pointer to the return locations and is forwarded without inspection.
        /// </summary>
        public bool GetValist(string firstFieldname, IntPtr args)
        {
            using var firstFieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(firstFieldname);
            
            var result = Gst.Internal.Structure.GetValist(Handle, firstFieldnameOwnedHandle, args);
            return result;
        }
        /// <summary>
        /// An invalid native handle gives null; otherwise the Value is built from
        /// result.OwnedCopy() rather than from result.
        /// </summary>
        public GObject.Value GetValue(string fieldname)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.GetValue(Handle, fieldnameOwnedHandle);
            return result.IsInvalid ? null : new GObject.Value(result.OwnedCopy());
        }
        public bool HasField(string fieldname)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.HasField(Handle, fieldnameOwnedHandle);
            return result;
        }
        public bool HasFieldTyped(string fieldname, GObject.Type type)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            var result = Gst.Internal.Structure.HasFieldTyped(Handle, fieldnameOwnedHandle, type);
            return result;
        }
        public bool HasName(string name)
        {
            using var nameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
            
            var result = Gst.Internal.Structure.HasName(Handle, nameOwnedHandle);
            return result;
        }
        /// <summary>
        /// The Id-prefixed methods mirror the string-named ones but take a GLib.Quark key, so they
        /// pass it through without creating a string handle.
        /// </summary>
        public bool IdGetValist(GLib.Quark firstFieldId, IntPtr args)
        {
            var result = Gst.Internal.Structure.IdGetValist(Handle, firstFieldId, args);
            return result;
        }
        /// <summary>
        /// Same null-on-invalid rule and OwnedCopy wrapping as GetValue.
        /// </summary>
        public GObject.Value IdGetValue(GLib.Quark field)
        {
            var result = Gst.Internal.Structure.IdGetValue(Handle, field);
            return result.IsInvalid ? null : new GObject.Value(result.OwnedCopy());
        }
        public bool IdHasField(GLib.Quark field)
        {
            var result = Gst.Internal.Structure.IdHasField(Handle, field);
            return result;
        }
        public bool IdHasFieldTyped(GLib.Quark field, GObject.Type type)
        {
            var result = Gst.Internal.Structure.IdHasFieldTyped(Handle, field, type);
            return result;
        }
        public void IdSetValist(GLib.Quark fieldname, IntPtr varargs)
        {
            Gst.Internal.Structure.IdSetValist(Handle, fieldname, varargs);
        }
        /// <summary>
        /// Passes value.Handle itself; the Take methods pass value.Handle.UnownedCopy() instead.
        /// </summary>
        public void IdSetValue(GLib.Quark field, GObject.Value value)
        {
            Gst.Internal.Structure.IdSetValue(Handle, field, value.Handle);
        }
        [Version("1.26")]
        public GObject.Type IdStrGetFieldType(Gst.IdStr fieldname)
        {
            var result = Gst.Internal.Structure.IdStrGetFieldType(Handle, fieldname.Handle);
            return result;
        }
        /// <param name="args">
        /// a pointer to a list of return locations of the same
        ///  number and type as the non-NULL fields specified in
        ///  firstFieldname
        /// </param>
        /// <param name="firstFieldname">
        /// the name of the first field to read
        /// </param>
        [Version("1.26")]
        public bool IdStrGetValist(Gst.IdStr firstFieldname, IntPtr args)
        {
            var result = Gst.Internal.Structure.IdStrGetValist(Handle, firstFieldname.Handle, args);
            return result;
        }
        [Version("1.26")]
        public GObject.Value IdStrGetValue(Gst.IdStr fieldname)
        {
            var result = Gst.Internal.Structure.IdStrGetValue(Handle, fieldname.Handle);
            return result.IsInvalid ? null : new GObject.Value(result.OwnedCopy());
        }
        [Version("1.26")]
        public bool IdStrHasField(Gst.IdStr fieldname)
        {
            var result = Gst.Internal.Structure.IdStrHasField(Handle, fieldname.Handle);
            return result;
        }
        [Version("1.26")]
        public bool IdStrHasFieldTyped(Gst.IdStr fieldname, GObject.Type type)
        {
            var result = Gst.Internal.Structure.IdStrHasFieldTyped(Handle, fieldname.Handle, type);
            return result;
        }
        /// <summary>
        /// index picks a field by position, and the result is wrapped from result.OwnedCopy().
        /// </summary>
        [Version("1.26")]
        public Gst.IdStr IdStrNthFieldName(uint index)
        {
            var result = Gst.Internal.Structure.IdStrNthFieldName(Handle, index);
            return new IdStr(result.OwnedCopy());
        }
        /// <param name="fieldname">
        /// the name of the field to remove
        /// </param>
        [Version("1.26")]
        public void IdStrRemoveField(Gst.IdStr fieldname)
        {
            Gst.Internal.Structure.IdStrRemoveField(Handle, fieldname.Handle);
        }
        [Version("1.26")]
        public void IdStrRemoveFieldsValist(Gst.IdStr fieldname, IntPtr varargs)
        {
            Gst.Internal.Structure.IdStrRemoveFieldsValist(Handle, fieldname.Handle, varargs);
        }
        [Version("1.26")]
        public void IdStrSetValist(Gst.IdStr fieldname, IntPtr varargs)
        {
            Gst.Internal.Structure.IdStrSetValist(Handle, fieldname.Handle, varargs);
        }
        [Version("1.26")]
        public void IdStrSetValue(Gst.IdStr fieldname, GObject.Value value)
        {
            Gst.Internal.Structure.IdStrSetValue(Handle, fieldname.Handle, value.Handle);
        }
        [Version("1.26")]
        public void IdStrTakeValue(Gst.IdStr fieldname, GObject.Value value)
        {
            Gst.Internal.Structure.IdStrTakeValue(Handle, fieldname.Handle, value.Handle.UnownedCopy());
        }
        /// <summary>
        /// Hands native code value.Handle.UnownedCopy() rather than value.Handle, the form that
        /// every Take method here uses.
        /// </summary>
        public void IdTakeValue(GLib.Quark field, GObject.Value value)
        {
            Gst.Internal.Structure.IdTakeValue(Handle, field, value.Handle.UnownedCopy());
        }
        /// <summary>
        /// Builds a new structure from both inputs; an invalid result handle gives null instead of
        /// a Structure.
        /// </summary>
        public Gst.Structure Intersect(Gst.Structure struct2)
        {
            
            var result = Gst.Internal.Structure.Intersect(Handle, struct2.Handle);
            return result.IsInvalid ? null : new Structure(result);
        }
        /// <summary>
        /// Asks native code to compare the two structures, whereas Equals below compares only the
        /// Handle objects.
        /// </summary>
        public bool IsEqual(Gst.Structure structure2)
        {
            
            var result = Gst.Internal.Structure.IsEqual(Handle, structure2.Handle);
            return result;
        }
        /// <summary>
        /// The argument order matters: this structure is tested against superset, so a.IsSubset(b)
        /// and b.IsSubset(a) can differ.
        /// </summary>
        public bool IsSubset(Gst.Structure superset)
        {
            
            var result = Gst.Internal.Structure.IsSubset(Handle, superset.Handle);
            return result;
        }
        [Version("1.26.2")]
        public bool IsWritable()
        {
        
            var result = Gst.Internal.Structure.IsWritable(Handle);
            return result;
        }
        /// <summary>
        /// Same handler pattern as FilterAndMapInPlace, except that the native boolean result is
        /// returned.
        /// </summary>
        public bool MapInPlace(StructureMapFunc func)
        {
            Gst.Internal.StructureMapFuncCallHandler funcManagedCallHandler = new Gst.Internal.StructureMapFuncCallHandler(func);
            var result = Gst.Internal.Structure.MapInPlace(Handle, funcManagedCallHandler.NativeCallback, IntPtr.Zero);
            return result;
        }
        /// <param name="func">
        /// a function to call for each field
        /// </param>
        [Version("1.26")]
        public bool MapInPlaceIdStr(StructureMapIdStrFunc func)
        {
            Gst.Internal.StructureMapIdStrFuncCallHandler funcManagedCallHandler = new Gst.Internal.StructureMapIdStrFuncCallHandler(func);
            var result = Gst.Internal.Structure.MapInPlaceIdStr(Handle, funcManagedCallHandler.NativeCallback, IntPtr.Zero);
            return result;
        }
        /// <summary>
        /// Returns an int, while NthFieldName takes a uint, so a loop from 0 to NFields() - 1 needs
        /// a cast for each index.
        /// </summary>
        public int NFields()
        {
        
            var result = Gst.Internal.Structure.NFields(Handle);
            return result;
        }
        public string NthFieldName(uint index)
        {
        
            var result = Gst.Internal.Structure.NthFieldName(Handle, index);
            return result.ConvertToString();
        }
        public void RemoveAllFields()
        {
        
            Gst.Internal.Structure.RemoveAllFields(Handle);
        }
        public void RemoveField(string fieldname)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            Gst.Internal.Structure.RemoveField(Handle, fieldnameOwnedHandle);
        }
        public void RemoveFieldsValist(string fieldname, IntPtr varargs)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            Gst.Internal.Structure.RemoveFieldsValist(Handle, fieldnameOwnedHandle, varargs);
        }
        /// <summary>
        /// flags are passed straight to native code, and the resulting text is converted to a
        /// managed string.
        /// </summary>
        [Version("1.20")]
        public string Serialize(Gst.SerializeFlags flags)
        {
        
            var result = Gst.Internal.Structure.Serialize(Handle, flags);
            return result.ConvertToString();
        }
        /// <summary>
        /// Null when flags hold Strict and a value cannot be serialized.
        /// </summary>
        [Version("1.24")]
        public string? SerializeFull(Gst.SerializeFlags flags)
        {
        
            var result = Gst.Internal.Structure.SerializeFull(Handle, flags);
            return result.ConvertToString();
        }
        /// <summary>
        /// SetArray and SetList take the same ValueArray and differ only in which native function
        /// receives it.
        /// </summary>
        [Version("1.12")]
        public void SetArray(string fieldname, GObject.ValueArray array)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            Gst.Internal.Structure.SetArray(Handle, fieldnameOwnedHandle, array.Handle);
        }
        [Version("1.12")]
        public void SetList(string fieldname, GObject.ValueArray array)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            Gst.Internal.Structure.SetList(Handle, fieldnameOwnedHandle, array.Handle);
        }
        public void SetName(string name)
        {
            using var nameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(name);
            
            Gst.Internal.Structure.SetName(Handle, nameOwnedHandle);
        }
        [Version("1.26")]
        public void SetNameIdStr(Gst.IdStr name)
        {
        
            Gst.Internal.Structure.SetNameIdStr(Handle, name.Handle);
        }
        /// <summary>
        /// The name uses an unowned handle that is not disposed here, as in the other StaticStr
        /// methods.
        /// </summary>
        [Version("1.26")]
        public void SetNameStaticStr(string name)
        {
            var nameUnownedHandle = GLib.Internal.NonNullableUtf8StringUnownedHandle.Create(name);
            
            Gst.Internal.Structure.SetNameStaticStr(Handle, nameUnownedHandle);
        }
        /// <param name="refcount">
        /// a pointer to the parent's refcount
        /// </param>
        public bool SetParentRefcount(ref int refcount)
        {
            
            // refcount is passed by reference, so native code gets the address of the caller's int
            // rather than a copy of its value.
            var result = Gst.Internal.Structure.SetParentRefcount(Handle, ref refcount);
            return result;
        }
        /// <param name="varargs">
        /// variable arguments
        /// </param>
        /// <param name="fieldname">
        /// the name of the field to set
        /// </param>
        [Version("1.26")]
        public void SetStaticStrValist(string fieldname, IntPtr varargs)
        {
            // Same unowned, undisposed handle as the other StaticStr methods.
            var fieldnameUnownedHandle = GLib.Internal.NonNullableUtf8StringUnownedHandle.Create(fieldname);
            
            Gst.Internal.Structure.SetStaticStrValist(Handle, fieldnameUnownedHandle, varargs);
        }
        public void SetValist(string fieldname, IntPtr varargs)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            Gst.Internal.Structure.SetValist(Handle, fieldnameOwnedHandle, varargs);
        }
        /// <summary>
        /// value.Handle is passed directly; compare TakeValue, which passes an unowned copy.
        /// </summary>
        public void SetValue(string fieldname, GObject.Value value)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            Gst.Internal.Structure.SetValue(Handle, fieldnameOwnedHandle, value.Handle);
        }
        [Version("1.26")]
        public void SetValueStaticStr(string fieldname, GObject.Value value)
        {
            var fieldnameUnownedHandle = GLib.Internal.NonNullableUtf8StringUnownedHandle.Create(fieldname);
            
            Gst.Internal.Structure.SetValueStaticStr(Handle, fieldnameUnownedHandle, value.Handle);
        }
        public void TakeValue(string fieldname, GObject.Value value)
        {
            using var fieldnameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(fieldname);
            
            Gst.Internal.Structure.TakeValue(Handle, fieldnameOwnedHandle, value.Handle.UnownedCopy());
        }
        [Version("1.26")]
        public void TakeValueStaticStr(string fieldname, GObject.Value value)
        {
            var fieldnameUnownedHandle = GLib.Internal.NonNullableUtf8StringUnownedHandle.Create(fieldname);
            
            Gst.Internal.Structure.TakeValueStaticStr(Handle, fieldnameUnownedHandle, value.Handle.UnownedCopy());
        }
        /// <summary>
        /// Overrides object.ToString with the native text form, converted to a managed string.
        /// </summary>
        public override string ToString()
        {
        
            var result = Gst.Internal.Structure.ToString(Handle);
            return result.ConvertToString();
        }
        /// <summary>
        /// The raw pointer comes from DangerousGetHandle, so nothing keeps Handle alive on its
        /// behalf.
        /// </summary>
        IntPtr GLib.BoxedRecord.GetHandle() => Handle.DangerousGetHandle();

        /// <summary>
        /// Identity comes from Handle: two wrappers are equal when their Handle objects are equal,
        /// and GetHashCode hashes the same Handle, which keeps the two consistent.
        /// </summary>
        public bool Equals(Structure? other)
        {
            if (other is null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            return Handle.Equals(other.Handle);
        }

        /// <summary>
        /// Null and non-Structure objects compare unequal; a Structure goes on to the typed Equals.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            return obj is Structure other && Equals(other);
        }

        public override int GetHashCode() => Handle.GetHashCode();

        /// <summary>
        /// Disposes Handle; every method passes Handle to native code, so the wrapper should not be
        /// used afterwards.
        /// </summary>
        public void Dispose() => Handle.Dispose();
    }
}
