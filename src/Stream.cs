/*
 * Wraps a native stream description made up of an identifier, caps, a type, flags and tags. A
 * stream is created through New or NewWithProperties and then held by a toggle reference, like the
 * other GObject wrappers. Caps, StreamId and Tags go through the named GObject properties.
 * StreamFlags and StreamType call the native getters and setters directly, the same calls the Get*
 * and Set* methods make, so both routes read and change the same native state.
 */
using System;
using static GObject.Internal.ObjectExtension;
using static GLib.Internal.StringHelper;

namespace Gst 
{
	[GObject.HandleAttribute<Gst.Internal.StreamHandle>]
	public class Stream : Gst.Object, GObject.GTypeProvider, GObject.InstanceFactory
	{
		protected internal Stream(Gst.Internal.StreamHandle handle):base(handle)
		{
		}

		[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		// Generated constructor for Gst.Stream
		public Stream(params GObject.ConstructArgument[] constructArguments) : this (CreateLegacy(constructArguments)) 
		{
		}

		[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected Stream(GObject.CreationData data) : base(data) 
		{
		}

		public static Stream NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
		    var ptr = GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments);
		    return CreateInstance(ptr);
		}

		public static Stream NewFromPointer(nint ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<Stream>(ptr, ownsHandle);
		}

		// Generated constructor Gst.Stream.new
		[Version("1.10")]
		public static Gst.Stream New(string? streamId, Gst.Caps? caps, Gst.StreamType type, Gst.StreamFlags flags)
		{
		    // The id is marshalled into a native string that the using declaration releases when
		    // New returns. With a null id, GStreamer generates one itself.
		    using var streamIdOwnedHandle = GLib.Internal.NullableUtf8StringOwnedHandle.Create(streamId);
		    // Null caps become a null handle, which gives a stream without caps.
		    var ptr = Gst.Internal.Stream.New(streamIdOwnedHandle, caps?.Handle ?? Gst.Internal.CapsUnownedHandle.NullHandle, type, flags);
		    return CreateInstance(ptr);
		}

		/// <summary>
		/// Follows the same order as the other wrappers: the toggle reference is added before
		/// RefSink and Unref, so the floating creation reference is consumed without the count
		/// reaching zero.
		/// </summary>
		private static Stream CreateInstance(nint ptr)
		{
			var result = new Stream(new Gst.Internal.StreamHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			GObject.Internal.Object.RefSink(ptr);
			GObject.Internal.Object.Unref(ptr);
		    return result;
		}

		private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
		{
			var handle = new Gst.Internal.StreamHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
			// Setup repeats that sequence on the wrapper built by the base constructor.
			return new GObject.CreationData { Handle = handle, Setup = static (GObject.Object obj) =>
			{
				GObject.Internal.InstanceCache.AddToggleRef(obj);
				var __ptr = obj.Handle.DangerousGetHandle();
				GObject.Internal.Object.RefSink(__ptr);
				GObject.Internal.Object.Unref(__ptr);
			}};
		}

		// Generated from method Gst.Stream.Get_Type
		public static new GObject.Type GetGType() 
		{
			var __result = Gst.Internal.Stream.GetGType();
			return (GObject.Type) __result;
		}

		/// <summary>
		/// Wraps an existing pointer and adds only a toggle reference; ownsHandle is not used.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
			var result = new Stream(new Gst.Internal.StreamHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}
		
		// Generated from method Gst.Stream.Get_Caps
		[Version("1.10")]
		public Gst.Caps? GetCaps()
		{
			var __result = Gst.Internal.Stream.GetCaps(Handle.DangerousGetHandle());
			// Wrapped without OwnedCopy because the native getter returns a reference of its own.
			// A stream without caps gives null.
			return __result.IsInvalid ? null : new Caps(__result);
		}
		
		// Generated from method Gst.Stream.Get_Stream_Flags
		[Version("1.10")]
		public Gst.StreamFlags GetStreamFlags()
		{
			var __result = Gst.Internal.Stream.GetStreamFlags(Handle.DangerousGetHandle());
			return __result;
		}
		
		// Generated from method Gst.Stream.Get_Stream_Id
		[Version("1.10")]
		public unsafe string? GetStreamId()
		{
			var __result = Gst.Internal.Stream.GetStreamId(Handle.DangerousGetHandle());
			// The native id is converted into a managed string, and the native text stays with the
			// stream.
			return __result.ConvertToString();
		}
		
		// Generated from method Gst.Stream.Get_Stream_Type
		[Version("1.10")]
		public Gst.StreamType GetStreamType()
		{
			var __result = Gst.Internal.Stream.GetStreamType(Handle.DangerousGetHandle());
			return __result;
		}
		
		// Generated from method Gst.Stream.Get_Tags
		[Version("1.10")]
		public Gst.TagList? GetTags()
		{
			var __result = Gst.Internal.Stream.GetTags(Handle.DangerousGetHandle());
			// The tag list is wrapped directly, since the native getter returns its own reference.
			// A stream without tags gives null.
			return __result.IsInvalid ? null : new TagList(__result);
		}
		
		// Generated from method Gst.Stream.Set_Caps
		[Version("1.10")]
		public void SetCaps(Gst.Caps? caps)
		{
			// A null caps argument is sent as a null handle.
			Gst.Internal.Stream.SetCaps(Handle.DangerousGetHandle(), caps?.Handle ?? Gst.Internal.CapsUnownedHandle.NullHandle);
		}
		
		// Generated from method Gst.Stream.Set_Stream_Flags
		[Version("1.10")]
		public void SetStreamFlags(Gst.StreamFlags flags)
		{
			Gst.Internal.Stream.SetStreamFlags(Handle.DangerousGetHandle(), flags);
		}
		
		// Generated from method Gst.Stream.Set_Stream_Type
		[Version("1.10")]
		public void SetStreamType(Gst.StreamType streamType)
		{
			Gst.Internal.Stream.SetStreamType(Handle.DangerousGetHandle(), streamType);
		}
		
		// Generated from method Gst.Stream.Set_Tags
		[Version("1.10")]
		public void SetTags(Gst.TagList? tags)
		{
			Gst.Internal.Stream.SetTags(Handle.DangerousGetHandle(), tags?.Handle ?? Gst.Internal.TagListUnownedHandle.NullHandle);
		}
		
		/// <summary>
		/// Caps reads and writes the "caps" property by name through GObject instead of calling
		/// GetCaps or SetCaps.
		/// </summary>
		public static readonly GObject.Property<Gst.Caps?, Stream> CapsPropertyDefinition = new GObject.Property<Gst.Caps?, Stream>("caps", "Caps");
		public Gst.Caps? Caps
		{
			get => CapsPropertyDefinition.Get(this);
			set => CapsPropertyDefinition.Set(this, value);
		}
		
		public static readonly GObject.Property<Gst.StreamFlags, Stream> StreamFlagsPropertyDefinition = new GObject.Property<Gst.StreamFlags, Stream>("stream-flags", "StreamFlags");
		public Gst.StreamFlags StreamFlags
		{
			get => Gst.Internal.Stream.GetStreamFlags(Handle.DangerousGetHandle());
			set => Gst.Internal.Stream.SetStreamFlags(Handle.DangerousGetHandle(), value);
		}
		
		/// <summary>
		/// StreamId has only a getter because the id is fixed once the stream is built.
		/// </summary>
		public static readonly GObject.Property<string?, Stream> StreamIdPropertyDefinition = new GObject.Property<string?, Stream>("stream-id", "StreamId");
		public string? StreamId
		{
			get => StreamIdPropertyDefinition.Get(this);
		}
		
		/// <summary>
		/// A property definition exists, but StreamType does not use it; the property calls the
		/// native getter and setter directly.
		/// </summary>
		public static readonly GObject.Property<Gst.StreamType, Stream> StreamTypePropertyDefinition = new GObject.Property<Gst.StreamType, Stream>("stream-type", "StreamType");
		public Gst.StreamType StreamType
		{
			get => Gst.Internal.Stream.GetStreamType(Handle.DangerousGetHandle());
			set => Gst.Internal.Stream.SetStreamType(Handle.DangerousGetHandle(), value);
		}
		
		public static readonly GObject.Property<Gst.TagList?, Stream> TagsPropertyDefinition = new GObject.Property<Gst.TagList?, Stream>("tags", "Tags");
		public Gst.TagList? Tags
		{
			get => TagsPropertyDefinition.Get(this);
			set => TagsPropertyDefinition.Set(this, value);
		}
	}
}
