using GLib.Internal;
using GObject.Internal;
using GObject;
using Gst.Internal;
using System.Runtime.InteropServices;
using System;
using System.Linq;
using GLib;
using System.Runtime.CompilerServices;

namespace Gst
{
	/// <summary>Object representing a Pad.</summary>
	[GObject.HandleAttribute<PadHandle>]
	public class Pad : Object, GObject.GTypeProvider, GObject.InstanceFactory
	{
		/// <summary>
		/// Wraps an existing native handle without touching reference counts; callers such as
		/// CreateInstance and the instance factory decide how references and toggle refs are set
		/// up.
		/// </summary>
		protected internal Pad(Gst.Internal.PadHandle handle) : base(handle) { }
		
		/// <summary>
		/// Constructs a new instance of a <see cref="Gst.Pad" /> object
		/// using the specified arguments.
		/// </summary>
		[System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		public Pad (params ConstructArgument[] constructArguments) : this(CreateLegacy(constructArguments)) {}
		
		/// <summary>
		/// This constructor is a workaround to keep legacy APIs alive. Do not use it.
		/// </summary>
		[System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected Pad (GObject.CreationData data) : base(data) { }

		/// <summary>
		/// Constructs a new instance of some inheriting <see cref="GObject.Object"/>.
		/// This allows us to pass constructor properties.
		/// </summary>
		public new static Pad NewWithProperties (ConstructArgument[] constructArguments)
		{
			// The GType is passed explicitly so the native object is a pad and not a plain
			// GObject; the construct arguments are applied during native construction.
			var ptr = GObject.Internal.Object.NewWithProperties (Pad.GetGType (), constructArguments);
			// Goes through the same reference set-up as the other constructors, so the wrapper
			// holds exactly one native reference when it returns.
			return CreateInstance(ptr);
		}
		
		/// <summary>
		/// Create a wrapper for an unmanaged pointer. If the native object gets
		/// disposed, the wrapper is also disposed.
		/// </summary>
		public static Pad NewFromPointer(IntPtr ptr, bool ownsHandle) => InstanceWrapper.WrapHandle<Pad>(ptr, ownsHandle);
		/// <summary>
		/// Creates a new pad with the given name in the given direction.
		/// </summary>
		/// <param name="name">
		/// Name of the new pad.
		/// </param>
		/// <param name="direction">
		/// Direction of the new pad.
		/// </param>
		///<returns>
		/// a new #GstPad, or NULL in case of an error.
		/// </returns>
		public static new Gst.Pad New(string name, Gst.PadDirection direction) { 
			// The owned UTF-8 handle is disposed at the end of the method, after the native call
			// has used it; the native side copies the name, so freeing it here is allowed.
			using var name_nullable_utf8_native_owned = NullableUtf8StringOwnedHandle.Create (name);
			var arg_name = name_nullable_utf8_native_owned;
			// A null name is passed as a null pointer, and the native constructor then picks a
			// unique name.
			var ret_native = Gst.Internal.Pad.New(arg_name, direction);
			return CreateInstance(ret_native);
		}

		/// <summary>
		/// Creates a new pad with the given name from the given static template.
		/// If name is NULL, a guaranteed unique name (across all pads)
		/// will be assigned.
		/// This function makes a copy of the name so you can safely free the name.
		/// </summary>
		/// <param name="templ">
		/// the static pad template
		/// </param>
		/// <param name="name">
		/// the name of the pad
		/// </param>
		///<returns>
		/// a new #GstPad, or NULL if the object could not be created
		/// </returns>
		public static new Gst.Pad NewFromStaticTemplate(Gst.StaticPadTemplate templ, string name) { 
			// This overload converts the name with the non-nullable helper, unlike New and
			// NewFromTemplate, which accept null.
			using var name_nonnull_native_owned = NonNullableUtf8StringOwnedHandle.Create (name);
			var arg_name = name_nonnull_native_owned;
			// The static template is passed by its own handle, not by a GObject handle, because a
			// static template is a plain struct rather than a reference-counted object.
			var ret_native = Gst.Internal.Pad.NewFromStaticTemplate(templ.Handle, arg_name);
			return CreateInstance(ret_native);
		}

		/// <summary>
		/// Creates a new pad with the given name from the given template.
		/// If name is NULL, a guaranteed unique name (across all pads)
		/// will be assigned.
		/// This function makes a copy of the name so you can safely free the name.
		/// </summary>
		/// <param name="templ">
		/// the pad template to use
		/// </param>
		/// <param name="name">
		/// the name of the pad
		/// </param>
		///<returns>
		/// a new #GstPad, or NULL if the object could not be created
		/// </returns>
		public static new Gst.Pad NewFromTemplate(Gst.PadTemplate templ, string name) { 
			using var name_nullable_utf8_native_owned = NullableUtf8StringOwnedHandle.Create (name);
			var arg_name = name_nullable_utf8_native_owned;
			// The template handle is dereferenced directly, so a null template fails here in
			// managed code before any native call is made.
			var ret_native = Gst.Internal.Pad.NewFromTemplate(((templ).Handle).DangerousGetHandle(), arg_name);
			return CreateInstance(ret_native);
		}

		/// <summary>
		/// This is the single path that turns a freshly created native pad into a wrapper. Every
		/// public constructor on this class relies on it, so the order of steps below must be kept.
		/// </summary>
		private static Pad CreateInstance(IntPtr ptr)
		{
			// The wrapper is built before any reference is taken, so the toggle reference in the
			// next step can attach to a managed object that already exists.
			var rawHandle = new PadHandle(ptr);
			// Only the toggle ref keeps this wrapper alive; no other field or cache entry holds it
			// here.
			var instance = new Pad(rawHandle);

			// The following three lines converts this raw pointer to a a C# instance.
			// 1. Add a toggle reference to the instance so the gc won't collect it as long as both instances are alive.
			InstanceCache.AddToggleRef(instance);
			// 2. Increment the C ref count such that the C object will have a ref count of 2: 1 for us 1 for the call observer (the object can't get disposed).
			GObject.Internal.Object.RefSink(ptr);
			// 3. Decrement the C ref count such that the object has again a ref count of 1 which is owned by us (the call observer decrements it's ref count when we return).
			GObject.Internal.Object.Unref(ptr);

			// When this returns, the native object has the toggle reference as its only owner.
			// Dropping the wrapper lets the GC collect it once native code no longer holds extra
			// references.
			return instance;
		}

		/// <summary>
		/// This function exists as a workaround while the support for legacy regular constructors is in place.
		/// </summary>
		private static CreationData CreateLegacy(ConstructArgument[] arguments)
		{
			// This path serves only the obsolete public constructor; the reference set-up runs
			// later through Setup, once the base constructor has created the managed object.
			var ptr = GObject.Internal.Object.NewWithProperties (Pad.GetGType (), arguments);
			var rawHandle = new PadHandle(ptr);
			
			// The handle alone cannot finish set-up here, because the toggle ref needs the final
			// managed object. That object exists only after the base constructor runs, so the work
			// is deferred to Setup.
			return new GObject.CreationData
			{
				Handle = rawHandle,
				Setup = obj => 
				{
					// The following three lines converts this raw pointer to a a C# instance.
					// 1. Add a toggle reference to the instance so the gc won't collect it as long as both instances are alive.
					InstanceCache.AddToggleRef(obj);
					// 2. Increment the C ref count such that the C object will have a ref count of 2: 1 for us 1 for the call observer (the object can't get disposed).
					IntPtr nativeObject = (obj.Handle).DangerousGetHandle();
					// The pointer comes from the object's handle, not from a captured variable, so
					// Setup works for any object the base class passes in.
					GObject.Internal.Object.RefSink(nativeObject);
					// 3. Decrement the C ref count such that the object has again a ref count of 1 which is owned by us (the call observer decrements it's ref count when we return).
					GObject.Internal.Object.Unref(nativeObject);
				}
			};
		}
		/// <summary>
		/// The cast converts the raw native GType value to the managed Type wrapper; there is no
		/// conversion logic beyond that.
		/// </summary>
		public static new GObject.Type GetGType() => (GObject.Type) Gst.Internal.Pad.GetGType();

		/// <summary>
		/// The ownership flag is ignored. Unlike CreateInstance, this path adds no RefSink or
		/// Unref, so the references that came in with the pointer are kept as they are.
		/// </summary>
		static object GObject.InstanceFactory.Create(IntPtr ptr, bool _)
		{
			// Reached when existing native pointers are wrapped, for example through
			// NewFromPointer or the nullable wrappers used by GetPeer and similar getters.
			var rawHandle = new PadHandle(ptr);

			var instance = new Pad(rawHandle);

			// 1. Add a toggle reference to the instance so the gc won't collect it as long as both instances are alive.
			InstanceCache.AddToggleRef(instance);
			
			// Returned as object because the factory interface is untyped; callers cast the result
			// back to Pad.
			return instance;
		}

		/// <summary>
		/// Get a string representation for the given pad link return.
		/// </summary>
		/// <param name="ret">
		/// a GstPadLinkReturn to get the name of.
		/// </param>
		///<returns>
		/// a static string with the name of the pad link return code.
		/// </returns>
		[Version("1.4")]
		public static string LinkGetName(Gst.PadLinkReturn ret) { 
			// The native string is static and owned by the library; it is read through an unowned
			// handle and is never freed here.
			var ret_native = Gst.Internal.Pad.LinkGetName(ret);
			// The non-nullable conversion assumes every PadLinkReturn value maps to a name.
			var ret_conv = ret_native.ConvertToString();
			return ret_conv;
		}

		/// <summary>
		/// Activates or deactivates the given pad in mode via dispatching to the
		/// pad's activatemodefunc.
		/// For use by plugins that perform pad activation.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="mode">
		/// the requested activation mode
		/// </param>
		/// <param name="active">
		/// whether or not the pad should be active.
		/// </param>
		///<returns>
		/// TRUE if the operation was successful.
		/// </returns>
		public bool ActivateMode(Gst.PadMode mode, bool active) { 
			// The handle is cast to PadHandle on every call; the base Handle property is typed
			// more generally.
			var ret_native = Gst.Internal.Pad.ActivateMode((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), mode, active);
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Be notified of different states of pads. The provided callback is called for
		/// every state that matches mask.
		/// Probes are called in groups: First GST_PAD_PROBE_TYPE_BLOCK probes are
		/// called, after which normal probes are called and then finally
		/// GST_PAD_PROBE_TYPE_IDLE probes. For each of the different probe
		/// types you can provide a mask of what kind of buffers or events you want to
		/// be notified of.
		/// MT safe.
		/// </summary>
		/// <param name="mask">
		/// the probe mask
		/// </param>
		/// <param name="callback">
		/// callback that will be called with notifications of the pad state
		/// </param>
		///<returns>
		/// an id or 0 if no probe is pending. The id can be used to remove the
		/// probe with <see cref="M:Gst.Pad.RemoveProbe" />. When using GST_PAD_PROBE_TYPE_BLOCK,
		/// the probe can be removed with <see cref="M:Gst.Pad.RemoveProbe" /> or by returning
		/// GST_PAD_PROBE_REMOVE from the callback
		/// </returns>
		public ulong AddProbe(Gst.PadProbeType mask, Gst.PadProbeCallback callback) { 
			// The notified handler keeps the managed delegate reachable until native code calls
			// DestroyNotify. This happens when the probe is removed, whether through RemoveProbe
			// or because the callback asked for removal, so the wrapper must not be held or
			// disposed elsewhere.
			var callback_wrapper = new Gst.Internal.PadProbeCallbackNotifiedHandler(callback);
			// User data is always zero, because the wrapper carries the delegate itself; the
			// native side only passes the pointer back.
			var ret_native = Gst.Internal.Pad.AddProbe((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), mask, callback_wrapper.NativeCallback, IntPtr.Zero, callback_wrapper.DestroyNotify);
			// The native id is a C unsigned long, whose width depends on the platform; Value
			// widens it to ulong. A result of 0 means no probe is pending and no id can be removed
			// later.
			var ret_conv = ret_native.Value;
			return ret_conv;
		}

		/// <summary>
		/// Checks if the source pad and the sink pad are compatible so they can be
		/// linked.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="sinkpad">
		/// the sink <see cref="Gst.Pad" />.
		/// </param>
		///<returns>
		/// TRUE if the pads can be linked.
		/// </returns>
		public bool CanLink(Gst.Pad sinkpad) { 
			// The current pad is the source and the argument is the sink; swapping them gives a
			// different answer, not an error.
			var ret_native = Gst.Internal.Pad.CanLink((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), ((sinkpad).Handle).DangerousGetHandle());
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Chain a buffer on pad.
		/// <para>
		/// The function returns <code>GST_FLOW_FLUSHING</code> if the pad was flushing.
		/// </para>
		/// <para>
		/// If the buffer type is not acceptable for pad (as negotiated with a
		/// preceding GST_EVENT_CAPS event), this function returns
		/// <code>GST_FLOW_NOT_NEGOTIATED</code>.
		/// </para>
		/// <para>
		/// The function proceeds calling the chain function installed on pad (see
		/// <code>gst_pad_set_chain_function()</code>) and the return value of that function is
		/// returned to the caller. <code>GST_FLOW_NOT_SUPPORTED</code> is returned if pad has no
		/// chain function.
		/// </para>
		/// <para>
		/// In all cases, success or failure, the caller loses its reference to buffer
		/// after calling this function.
		/// </para>
		/// <para>
		/// This function will lock the pad ->chainlock.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// This function is usually called from a streaming thread. Chain functions should
		/// not block for a long time. If you need to do long running tasks, then create a
		/// <see cref="Gst.Task" /> to do the processing.
		///<code><![CDATA[ ... chain function ... do_something (); gst_buffer_unref (buffer); return result; }]]></code>
		/// </para>
		/// </remarks>
		/// <param name="buffer">
		/// the <see cref="Gst.Buffer" /> to send, return GST_FLOW_ERROR if not.
		/// </param>
		///<returns>
		/// <see cref="Gst.FlowReturn" /> of the chain function
		/// </returns>
		public Gst.FlowReturn Chain(Gst.Buffer buffer) { 
			// The native chain call consumes one buffer reference whether it succeeds or fails.
			// Passing UnownedCopy means the managed Buffer's own handle is not the one handed
			// over.
			var ret_native = Gst.Internal.Pad.Chain((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), buffer.Handle.UnownedCopy());
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Chain a bufferlist on pad.
		/// <para>
		/// The function returns <code>GST_FLOW_FLUSHING</code> if the pad was flushing.
		/// </para>
		/// <para>
		/// If pad was not negotiated properly (with a CAPS event before the buffer list),
		/// this function returns <code>GST_FLOW_NOT_NEGOTIATED</code>. If the given buffer list type is not
		/// acceptable for pad (as negotiated with a preceding GST_EVENT_CAPS event),
		/// this function returns <code>GST_FLOW_NOT_NEGOTIATED</code>.
		/// </para>
		/// <para>
		/// The function proceeds calling the chainlist function installed on pad (see
		/// <code>gst_pad_set_chain_list_function()</code>) and the return value of that function is
		/// returned to the caller. <code>GST_FLOW_NOT_SUPPORTED</code> is returned if <code>pad</code> has no
		/// chainlist function.
		/// </para>
		/// <para>
		/// In all cases, success or failure, the caller loses its reference to list
		/// after calling this function.
		/// </para>
		/// <para>
		/// MT safe.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// This function is usually called from a streaming thread. Chain functions should
		/// not block for a long time. If you need to do long running tasks, then create a
		/// <see cref="Gst.Task" /> to do the processing.
		///<code><![CDATA[ ... chainlist function ... do_something (); gst_buffer_list_unref (list); return result; }]]></code>
		/// </para>
		/// </remarks>
		/// <param name="list">
		/// the <see cref="Gst.BufferList" /> to send, return GST_FLOW_ERROR
		/// if not.
		/// </param>
		///<returns>
		/// <see cref="Gst.FlowReturn" /> of the chain function.
		/// </returns>
		public Gst.FlowReturn ChainList(Gst.BufferList list) { 
			// Same ownership rule as Chain: the list reference is given up on every outcome, so an
			// unowned copy of the handle is passed.
			var ret_native = Gst.Internal.Pad.ChainList((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), list.Handle.UnownedCopy());
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Check and clear the reconfigure flag of the pad pad.   <para>
		/// In the READY or lower state it will always return TRUE to
		/// make sure that any configuration gets performed when
		/// going to PAUSED/PLAYING.
		/// </para>
		/// <para>
		/// The reconfigure flag will usually be checked when
		/// <code>gst_pad_push_event()</code> or <code>gst_pad_push()</code> is called.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// TRUE is the reconfigure flag of the pad was TRUE.
		/// </returns>
		public bool CheckReconfigure() { 
			// Reading the flag also clears it, so two calls in a row can return true and then
			// false. Callers must act on the first true.
			var ret_native = Gst.Internal.Pad.CheckReconfigure((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Creates the stream ID for the given pad by concatenating the
		/// upstream *ID with the given stream_id. If upstream
		/// has no stream ID, only the given stream_id is used. The caller
		/// must free the returned string after it is no longer needed.   <para>
		/// Pads with the <code>GST_PAD_FLAG_FIXED_TRANSFORM</code> flag (e.g. demuxer elements)
		/// must derive the stream ID from the upstream stream ID! Pads
		/// with the <code>GST_PAD_FLAG_FIXED_TRANSFORM</code> flag should also use the
		/// <code>gst_pad_create_stream_id()</code> convenience API when creating new
		/// streams. Using this API has the advantage that stream ID
		/// sub-trees are created.
		/// </para>
		/// </summary>
		/// <param name="parent">
		/// The parent element of the pad.
		/// </param>
		/// <param name="streamId">
		/// The stream ID to create the stream ID from. May not be empty.
		/// Must not contain <code>/</code>.
		/// </param>
		///<returns>
		/// A newly-allocated string containing concatenated IDs of
		/// the pad's stream and the given stream_id. Free with
		/// <code>g_free()</code> after no longer needed.
		/// </returns>
		public string CreateStreamId(Gst.Element parent, string streamId) { 
			// The native side copies what it needs, so the owned stream-id string is freed when
			// the method exits.
			using var streamId_nullable_utf8_native_owned = NullableUtf8StringOwnedHandle.Create (streamId);
			var arg_streamId = streamId_nullable_utf8_native_owned;
			// The parent is dereferenced directly, so it must not be null here, unlike
			// EventDefault and QueryDefault, which map null to a null pointer.
			var ret_native = Gst.Internal.Pad.CreateStreamId((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), ((parent).Handle).DangerousGetHandle(), arg_streamId);
			// The result is read as a non-nullable string, so this code expects the native side
			// never to return null here.
			var ret_conv = ret_native.ConvertToString();
			return ret_conv;
		}

		/// <summary>
		/// The varArgs pointer must be a native va_list that stays valid for the length of the
		/// call; nothing on the managed side checks or builds it.
		/// </summary>
		public string CreateStreamIdPrintfValist(Gst.Element parent, string streamId, IntPtr varArgs) { 
			using var streamId_nullable_utf8_native_owned = NullableUtf8StringOwnedHandle.Create (streamId);
			var arg_streamId = streamId_nullable_utf8_native_owned;
			var ret_native = Gst.Internal.Pad.CreateStreamIdPrintfValist((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), ((parent).Handle).DangerousGetHandle(), arg_streamId, varArgs);
			// The returned string is converted without a null check, as in CreateStreamId.
			var ret_conv = ret_native.ConvertToString();
			return ret_conv;
		}

		/// <summary>
		/// Invokes default event handler for the given pad.
		/// </summary>
		/// <param name="parent">
		/// the parent of pad
		/// </param>
		/// <param name="event">
		/// the <see cref="Gst.Event" /> to handle
		/// </param>
		///<returns>
		/// TRUE if the event was sent succesfully.
		/// </returns>
		public bool EventDefault(Gst.Object parent, Gst.Event @event) { 
			// A null parent becomes a null pointer; the event reference is handed over through an
			// unowned copy, as in PushEvent.
			var ret_native = Gst.Internal.Pad.EventDefault((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), (parent == null ? IntPtr.Zero : ((parent).Handle).DangerousGetHandle()), @event.Handle.UnownedCopy());
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Iterates all sinkpads in element and tries to create a link.  <para>
		/// If an error occurs, any links made by this function will be undone.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="forward">
		/// the forward function to use.
		/// </param>
		///<returns>
		/// <code>TRUE</code> if the pad could be linked or <code>FALSE</code> on error.
		/// </returns>
		public bool Forward(PadForwardFunction forward) { 
			// A call-scoped handler with no destroy notify: the delegate only needs to live for
			// the length of this synchronous call, and the local keeps it reachable until then.
			var forward_wrapper = new Gst.Internal.PadForwardFunctionCallHandler(forward);
			// If a link fails, the native side undoes any links already made, so false means no
			// partial state is left behind.
			var ret_native = Gst.Internal.Pad.Forward((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), forward_wrapper.NativeCallback, IntPtr.Zero);
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Gets the capabilities of the allowed media types that can flow through
		/// pad and its peer.   <para>
		/// The allowed capabilities is calculated as the intersection of the results of
		/// calling <code>gst_pad_query_caps()</code> on pad and its peer. The caller takes
		/// ownership of the returned capabilities, so <code>gst_caps_unref()</code> after usage.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// <see cref="Gst.Caps" /> of the connection.
		/// </returns>
		public new Gst.Caps? GetAllowedCaps() { 
			// May return null when no caps are allowed, for example on an unlinked pad. An invalid
			// handle becomes null instead of an empty Caps object.
			var ret_native = Gst.Internal.Pad.GetAllowedCaps((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			// The returned caps are owned by the caller; the Caps wrapper takes that reference.
			var ret_conv = ret_native.IsInvalid ? null : new Gst.Caps(ret_native);
			return ret_conv;
		}

		/// <summary>
		/// Gets the capabilities currently configured on pad with the last
		/// GST_EVENT_CAPS event.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// the current caps of the pad with incremented ref-count.
		/// </returns>
		public Gst.Caps? GetCurrentCaps() { 
			// Null when no CAPS event has arrived yet; HasCurrentCaps answers the same question
			// without creating a Caps object.
			var ret_native = Gst.Internal.Pad.GetCurrentCaps((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native.IsInvalid ? null : new Gst.Caps(ret_native);
			return ret_conv;
		}

		/// <summary>
		/// Gets the direction of the pad. The direction of the pad is
		/// decided at construction time so this function does not take
		/// the LOCK.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// the <see cref="Gst.PadDirection" /> of the pad.
		/// </returns>
		public new Gst.PadDirection GetDirection() { 
			// The direction is fixed when the pad is built, so this call and the Direction
			// property always agree.
			var ret_native = Gst.Internal.Pad.GetDirection((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Gets the private data of a pad.
		/// No locking is performed in this function.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// a <code>gpointer</code> to the private data.
		/// </returns>
		public nint GetElementPrivate() { 
			// The pointer is opaque element data, returned as-is; nothing here reads it or frees
			// it, and no lock is taken.
			var ret_native = Gst.Internal.Pad.GetElementPrivate((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Gets the result of the last data transfer on pad.   <para>
		/// This function is usually called by plugins or parents (bins)
		/// after data transfer failed on a given pad, in which case
		/// you would call this function to find out at which exact pad
		/// the failure happened.
		/// </para>
		/// <para>
		/// MT safe.
		/// </para>
		/// </summary>
		///<returns>
		/// OK for pads that didn't yet have any data transfer.
		/// </returns>
		[Version("1.4")]
		public Gst.FlowReturn GetLastFlowReturn() { 
			// Returns OK for a pad that has not moved any data yet, so OK alone does not show that
			// a transfer succeeded.
			var ret_native = Gst.Internal.Pad.GetLastFlowReturn((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// The offset is added to running time and may be negative; it is the same value as the
		/// Offset property.
		/// </summary>
		public long GetOffset() { 
			var ret_native = Gst.Internal.Pad.GetOffset((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Gets the template for pad.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// the <see cref="Gst.PadTemplate" /> from which this pad was instantiated, or NULL if
		/// this pad has no template. Unref after usage.
		/// </returns>
		public Gst.PadTemplate? GetPadTemplate() { 
			// The returned template reference belongs to the wrapper (ownsHandle true); null means
			// the pad was not created from a template.
			var ret_native = Gst.Internal.Pad.GetPadTemplate((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = InstanceWrapper.WrapNullableHandle<Gst.PadTemplate>(ret_native, true);
			return ret_conv;
		}

		/// <summary>
		/// Gets the capabilities for pad's template.
		/// </summary>
		///<returns>
		/// the <see cref="Gst.Caps" /> of this pad template.
		/// after usage.
		/// </returns>
		public Gst.Caps GetPadTemplateCaps() { 
			// There is no validity check here, unlike GetAllowedCaps, so the caller always gets a
			// Caps object.
			var ret_native = Gst.Internal.Pad.GetPadTemplateCaps((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = new Gst.Caps(ret_native);
			return ret_conv;
		}

		/// <summary>
		/// Gets the parent of pad.  <para>
		/// This function increases the refcount of the parent object so you
		/// should <code>gst_object_unref()</code> it after usage.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// Parent of pad, or NULL if pad has no parent. Unref after
		/// usage.
		/// </returns>
		public Gst.Element? GetParentElement() { 
			// The parent reference is owned by the wrapper; null when the pad is not attached to
			// any element.
			var ret_native = Gst.Internal.Pad.GetParentElement((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = InstanceWrapper.WrapNullableHandle<Gst.Element>(ret_native, true);
			return ret_conv;
		}

		/// <summary>
		/// Gets the peer of pad. This function refs the peer pad so
		/// you need to unref it after use.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// the peer <see cref="Gst.Pad" />. Unref after usage.
		/// </returns>
		public Gst.Pad? GetPeer() { 
			// The native call adds a reference that the wrapper takes over; null when the pad is
			// unlinked.
			var ret_native = Gst.Internal.Pad.GetPeer((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = InstanceWrapper.WrapNullableHandle<Gst.Pad>(ret_native, true);
			return ret_conv;
		}

		/// <summary>
		/// Get the single (or first) internal link that pad is part of. This can be used
		/// to get the other end of elements that only have one internal link (tee, for
		/// example)
		/// </summary>
		///<returns>
		/// An internal <see cref="Gst.Pad" /> owned by the element.
		/// </returns>
		[Version("1.18")]
		public Gst.Pad? GetSingleInternalLink() { 
			// Null when the pad has no internal link; with several links, only the first one is
			// returned.
			var ret_native = Gst.Internal.Pad.GetSingleInternalLink((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = InstanceWrapper.WrapNullableHandle<Gst.Pad>(ret_native, true);
			return ret_conv;
		}

		/// <summary>
		/// Retrieves the sticky event of type type from the pad.
		/// Since the pad does not take ownership of the returned event, the
		/// event will be freed if the pad is released.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// A <see cref="Gst.Event" /> or NULL if no event of type type was present on the
		/// pad.  <see cref="Gst.Event" /> unref after usage.
		/// </returns>
		public Gst.Event? GetStickyEvent(Gst.EventType eventType, uint idx) { 
			// The index selects among several sticky events of the same type; 0 gives the first
			// one. Null when no event at that index exists.
			var ret_native = Gst.Internal.Pad.GetStickyEvent((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), eventType, idx);
			var ret_conv = ret_native.IsInvalid ? null : new Gst.Event(ret_native);
			return ret_conv;
		}

		/// <summary>
		/// Extracts the stream from the @pad. The returned stream is only valid until the
		/// @pad is deactivated.
		/// </summary>
		///<returns>
		/// the <see cref="Gst.Stream" /> of the pad, or NULL when the pad was
		/// not part of a #GstStreams.
		/// </returns>
		[Version("1.10")]
		public Gst.Stream? GetStream() { 
			// The stream is valid only while the pad stays active; holding the wrapper after
			// deactivation does not extend that.
			var ret_native = Gst.Internal.Pad.GetStream((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = InstanceWrapper.WrapNullableHandle<Gst.Stream>(ret_native, true);
			return ret_conv;
		}

		/// <summary>
		/// Read the pad's stream-id.
		/// </summary>
		///<returns>
		/// the stream-id of the pad. <code>g_free()</code> after usage.
		/// </returns>
		[Version("1.2")]
		public string GetStreamId() { 
			// Read through a nullable handle, so the result can be null when no stream-id is set,
			// even though the return type is not marked nullable.
			var ret_native = Gst.Internal.Pad.GetStreamId((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native.ConvertToString();
			return ret_conv;
		}

		/// <summary>
		/// Get <see cref="Gst.Pad" />.Task's <see cref="Gst.TaskState" />. If no task is currently
		/// set, <code>GST_TASK_STOPPED</code> is returned.
		/// </summary>
		///<returns>
		/// The current state of pad.Task.
		/// </returns>
		[Version("1.12")]
		public Gst.TaskState GetTaskState() { 
			// STOPPED is also what comes back when the pad has no task at all, so it cannot tell a
			// stopped task from a missing one.
			var ret_native = Gst.Internal.Pad.GetTaskState((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Check if pad has caps set on it with a GST_EVENT_CAPS event.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// TRUE when pad has caps associated with it.
		/// </returns>
		public bool HasCurrentCaps() { 
			var ret_native = Gst.Internal.Pad.HasCurrentCaps((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Query if a pad is active   <para>
		/// MT safe.
		/// </para>
		/// </summary>
		///<returns>
		/// TRUE if the pad is active.
		/// </returns>
		public bool IsActive() { 
			var ret_native = Gst.Internal.Pad.IsActive((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Checks if the pad is blocked or not. This function returns the
		/// last requested state of the pad. It is not certain that the pad
		/// is actually blocking at this point (see <code>gst_pad_is_blocking()</code>).
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// TRUE if the pad is blocked.
		/// </returns>
		public bool IsBlocked() { 
			// This reports the requested block state; IsBlocking reports whether data is actually
			// held right now.
			var ret_native = Gst.Internal.Pad.IsBlocked((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Checks if the pad is blocking or not. This is a guaranteed state
		/// of whether the pad is actually blocking on a <code>GstBuffer</code> or a <see cref="Gst.Event" />.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// TRUE if the pad is blocking.
		/// </returns>
		public bool IsBlocking() { 
			var ret_native = Gst.Internal.Pad.IsBlocking((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Check if a pad is linked to another pad.
		/// </summary>
		///<returns>
		/// TRUE if the pad is linked.
		/// </returns>
		public bool IsLinked() { 
			var ret_native = Gst.Internal.Pad.IsLinked((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Gets an iterator for the pads to which the given pad is linked to inside
		/// of the parent element.
		/// <para>
		/// Each <see cref="Gst.Pad" /> element yielded by the iterator will have its refcount
		/// increased, so unref after use.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// a <see cref="Gst.Iterator" /> of <see cref="Gst.Pad" />.
		/// </returns>
		public Gst.Iterator? IterateInternalLinks() { 
			// Every pad the iterator yields carries its own reference; null when the native side
			// returns no iterator.
			var ret_native = Gst.Internal.Pad.IterateInternalLinks((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native.IsInvalid ? null : new Gst.Iterator(ret_native);
			return ret_conv;
		}

		/// <summary>
		/// Invokes the default internal link iterator for the given pad.
		/// </summary>
		/// <param name="parent">
		/// The parent of the pad
		/// </param>
		///<returns>
		/// A <see cref="Gst.Iterator" /> of <see cref="Gst.Pad" />.
		/// </returns>
		public Gst.Iterator? IterateInternalLinksDefault(Gst.Object parent) { 
			// A null parent becomes a null pointer instead of throwing.
			var ret_native = Gst.Internal.Pad.IterateInternalLinksDefault((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), (parent == null ? IntPtr.Zero : ((parent).Handle).DangerousGetHandle()));
			var ret_conv = ret_native.IsInvalid ? null : new Gst.Iterator(ret_native);
			return ret_conv;
		}

		/// <summary>
		/// Links the source pad and the sink pad.   <para>
		/// This variant of <code>gst_pad_link()</code> will call GstPad.link_full with flags being
		/// GST_PAD_LINK_CHECK_DEFAULT.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT Safe.
		/// </para>
		/// </remarks>
		/// <param name="sinkpad">
		/// the sink <see cref="Gst.Pad" /> to link.
		/// </param>
		///<returns>
		/// A result code indicating if the connection worked or
		/// what went wrong.
		/// </returns>
		public Gst.PadLinkReturn Link(Gst.Pad sinkpad) { 
			// Uses the default link checks; LinkFull lets the caller choose which checks run.
			var ret_native = Gst.Internal.Pad.Link((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), ((sinkpad).Handle).DangerousGetHandle());
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Links the source pad and the sink pad.  <para>
		/// This function will emit the GstPad.linking-done and the
		/// GstPad.link-done signals on the pads.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT Safe.
		/// </para>
		/// </remarks>
		/// <param name="sinkpad">
		/// the sink <see cref="Gst.Pad" /> to link.
		/// </param>
		/// <param name="flags">
		/// the checks to validate when linking
		/// </param>
		///<returns>
		/// A result code indicating if the connection worked or
		/// what went wrong.
		/// </returns>
		public Gst.PadLinkReturn LinkFull(Gst.Pad sinkpad, Gst.PadLinkCheck flags) { 
			// The flags decide which compatibility checks run. Skipping checks lets through links
			// that Link would refuse.
			var ret_native = Gst.Internal.Pad.LinkFull((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), ((sinkpad).Handle).DangerousGetHandle(), flags);
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Links src to sink, creating any GstGhostPad's in between as necessary.
		/// <para>
		/// This is a convenience function to save having to create and add intermediate
		/// GstGhostPad's as required for linking across <see cref="Gst.Bin" /> boundaries.
		/// </para>
		/// <para>
		/// If src is a pad from an element inside a bin, and sink is a pad from an
		/// element in the same bin, this function will just call <code>gst_pad_link()</code>
		/// directly. Otherwise GstGhostPad's are created and linked as required.
		/// </para>
		/// <para>
		/// In any case, the link will be maintained across state changes.
		/// </para>
		/// <para>
		/// If <code>src</code> or <code>sink</code> pads don't have parent elements or do not share
		/// a common ancestor, the link will fail.
		/// </para>
		/// </summary>
		/// <param name="sink">
		/// a <see cref="Gst.Pad" /> to link to
		/// </param>
		///<returns>
		/// TRUE if the pads were linked, FALSE otherwise.
		/// </returns>
		[Version("1.10")]
		public bool LinkMaybeGhosting(Gst.Pad sink) { 
			// Both pads need parent elements with a common ancestor, or the call returns false.
			// Any ghost pads it creates stay in place across state changes.
			var ret_native = Gst.Internal.Pad.LinkMaybeGhosting((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), ((sink).Handle).DangerousGetHandle());
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Links src to sink, creating any GstGhostPad's in between as necessary.
		/// <para>
		/// This is a convenience function to save having to create and add intermediate
		/// GstGhostPad's as required for linking across <see cref="Gst.Bin" /> boundaries.
		/// </para>
		/// <para>
		/// If src is a pad from an element inside a bin, and sink is a pad from an
		/// element in the same bin, this function will just call gst_pad_link() directly.
		/// Otherwise GstGhostPad's are created and linked as required.
		/// </para>
		/// <para>
		/// In all cases, the provided link flags, will be used when linking the pad.
		/// An error will be produced using the LINK_WRONG_HIERARCHY error if both pads
		/// don't have parents.
		/// </para>
		/// <para>
		/// In any case, the link will be maintained accross state changes.
		/// </para>
		/// </summary>
		/// <param name="sink">
		/// a <see cref="Gst.Pad" /> to link to
		/// </param>
		/// <param name="flags">
		/// some link flags
		/// </param>
		///<returns>
		/// TRUE if the pads were linked, FALSE otherwise.
		/// </returns>
		[Version("1.10")]
		public bool LinkMaybeGhostingFull(Gst.Pad sink, Gst.PadLinkCheck flags) { 
			// The flags apply to every link made along the way, including links to intermediate
			// ghost pads.
			var ret_native = Gst.Internal.Pad.LinkMaybeGhostingFull((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), ((sink).Handle).DangerousGetHandle(), flags);
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Mark a pad for needing reconfiguration. The next call to
		/// gst_pad_check_reconfigure() will return TRUE after this call.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		public void MarkReconfigure() { 
			// Sets the flag only; the next CheckReconfigure returns true and clears it again.
			Gst.Internal.Pad.MarkReconfigure((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
		}

		/// <summary>
		/// Check the GST_PAD_FLAG_NEED_RECONFIGURE flag on pad and return TRUE
		/// if the flag is set.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// TRUE is the GST_PAD_FLAG_NEED_RECONFIGURE flag is set on pad.
		/// </returns>
		public bool NeedsReconfigure() { 
			// Reads the flag without clearing it, unlike CheckReconfigure.
			var ret_native = Gst.Internal.Pad.NeedsReconfigure((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Pause the task of pad.  <para>
		/// This function will also wait until the function executed by the task is
		/// finished if this function is not called from the task function.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// TRUE if the task could be paused or FALSE when the pad has no
		/// task.
		/// </returns>
		public bool PauseTask() { 
			// Waits for the task function to finish unless called from inside it. False means the
			// pad has no task.
			var ret_native = Gst.Internal.Pad.PauseTask((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Performs GstPad.query on the peer of pad.  <para>
		/// The caller is responsible for both the allocation and unreffing of query.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="query">
		/// The <see cref="Gst.Query" /> to perform.
		/// </param>
		///<returns>
		/// TRUE if the query could be performed.
		/// </returns>
		public bool PeerQuery(Gst.Query query) { 
			// The query stays owned by the caller and is passed by its handle without a copy. The
			// peer writes its answer into this same object.
			var ret_native = Gst.Internal.Pad.PeerQuery((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), query.Handle);
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Check if the peer of pad accepts caps. If pad has no peer, this function
		/// returns TRUE.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="caps">
		/// a <see cref="Gst.Caps" /> to check on the pad
		/// </param>
		///<returns>
		/// TRUE if the peer of pad can accept the caps or
		/// pad has no peer.
		/// </returns>
		public bool PeerQueryAcceptCaps(Gst.Caps caps) { 
			// Returns true when there is no peer, so true does not prove that any element accepted
			// the caps.
			var ret_native = Gst.Internal.Pad.PeerQueryAcceptCaps((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), caps.Handle);
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Gets the capabilities of the peer connected to this pad. Similar to
		/// <code>gst_pad_query_caps()</code>.   <para>
		/// When called on srcpads filter contains the caps that
		/// upstream could produce in the order preferred by upstream. When
		/// called on sinkpads filter contains the caps accepted by
		/// downstream in the preferred order. filter might be NULL but
		/// if it is not NULL the returned caps will be a subset of
		/// filter.
		/// </para>
		/// <para>
		/// Note that this function does not return writable <see cref="Gst.Caps" />, use
		/// <code>gst_caps_make_writable()</code> before modifying the caps.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="filter">
		/// suggested <see cref="Gst.Caps" />, or NULL
		/// </param>
		///<returns>
		/// the caps of the peer pad with incremented ref-count. When there is
		/// no peer pad, this function returns filter or, when filter is NULL,
		/// ANY caps.
		/// </returns>
		public Gst.Caps PeerQueryCaps(Gst.Caps? filter) { 
			// A null filter is passed as a null handle. With no peer, the result is the filter, or
			// ANY caps when the filter is null.
			var ret_native = Gst.Internal.Pad.PeerQueryCaps((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), filter?.Handle ?? Gst.Internal.CapsUnownedHandle.NullHandle);
			// The result always carries a new reference, so it is wrapped without a validity
			// check.
			var ret_conv = new Gst.Caps(ret_native);
			return ret_conv;
		}

		/// <summary>
		/// Queries a peer pad and one or more matching formats for a value.  <para>
		/// Both pad and <code>format_pair</code> may refer to either source or sink
		/// pad/format double, i.e. in both directions.
		/// </para>
		/// <para>
		/// If successful, dest_val will contain the corresponding value in format
		/// dest_format.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="srcFormat">
		/// a <see cref="Gst.Format" /> to convert from.
		/// </param>
		/// <param name="srcVal">
		/// a value to convert from.
		/// </param>
		/// <param name="destFormat">
		/// the <see cref="Gst.Format" /> to convert to.
		/// </param>
		/// <param name="destVal">
		/// a pointer to the result.
		/// </param>
		///<returns>
		/// TRUE if the query could be performed.
		/// </returns>
		public bool PeerQueryConvert(Gst.Format srcFormat, long srcVal, Gst.Format destFormat, out long destVal) { 
			// The out value is written by the native call and is meaningful only when the method
			// returns true.
			var ret_native = Gst.Internal.Pad.PeerQueryConvert((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), srcFormat, srcVal, destFormat, out destVal);
			var out_native = destVal;
			var out_conv = out_native;
			var ret_conv = ret_native;
			destVal = out_conv;
			return ret_conv;
		}

		/// <summary>
		/// Queries a peer pad for the total stream duration.  <para>
		/// Like <code>gst_pad_query_duration()</code>, but used outside the scheduling thread.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="format">
		/// the <see cref="Gst.Format" /> requested
		/// </param>
		/// <param name="duration">
		/// A location in which to store the total duration, or NULL.
		/// </param>
		///<returns>
		/// TRUE if the query could be executed
		/// </returns>
		public bool PeerQueryDuration(Gst.Format format, out long duration) { 
			// Check the return value before trusting the duration; when the query fails, the out
			// value is not meaningful.
			var ret_native = Gst.Internal.Pad.PeerQueryDuration((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), format, out duration);
			var out_native = duration;
			var out_conv = out_native;
			var ret_conv = ret_native;
			duration = out_conv;
			return ret_conv;
		}

		/// <summary>
		/// Queries a peer pad for the stream position in format.  <para>
		/// Like <code>gst_pad_query_position()</code>, but used outside the scheduling thread.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="format">
		/// the <see cref="Gst.Format" /> requested
		/// </param>
		/// <param name="cur">
		/// A location in which to store the current position, or NULL.
		/// </param>
		///<returns>
		/// TRUE if the query could be executed
		/// </returns>
		public bool PeerQueryPosition(Gst.Format format, out long cur) { 
			// Same rule as the duration query: read cur only when this returns true.
			var ret_native = Gst.Internal.Pad.PeerQueryPosition((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), format, out cur);
			var out_native = cur;
			var out_conv = out_native;
			var ret_conv = ret_native;
			cur = out_conv;
			return ret_conv;
		}

		/// <summary>
		/// Check if the proxy pad of pad accepts caps. If pad is not a proxy pad or has no
		/// peer, this function returns TRUE.
		/// </summary>
		///<returns>
		/// TRUE if the peer of pad can accept the caps or
		/// pad has no peer.
		/// </returns>
		public bool ProxyQueryAcceptCaps(Gst.Query query) { 
			// Returns true when the pad is not a proxy pad or has no peer, so true is not proof of
			// acceptance.
			var ret_native = Gst.Internal.Pad.ProxyQueryAcceptCaps((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), query.Handle);
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Invoke the <code>GST_QUERY_CAPS</code> query on the proxy pad of pad. If pad is not
		/// a proxy pad or has no peer this function returns FALSE and will unref
		/// query.
		/// </summary>
		///<returns>
		/// TRUE if the peer of pad can accept the caps or
		/// pad has no peer.
		/// </returns>
		public bool ProxyQueryCaps(Gst.Query query) { 
			// When the pad is not a proxy pad or has no peer, this returns false.
			var ret_native = Gst.Internal.Pad.ProxyQueryCaps((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), query.Handle);
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Pushes a buffer to the peer of pad.  <para>
		/// This function will call installed block probes before triggering any
		/// installed data probes.
		/// </para>
		/// <para>
		/// The function proceeds calling <code>gst_pad_chain()</code> on the peer pad and returns
		/// the value from that function.  If pad has no peer, <code>GST_FLOW_NOT_LINKED</code>
		/// will be returned.  If the peer pad does not have any installed chainfunction
		/// every call to this function will return <code>GST_FLOW_NOT_SUPPORTED</code>.
		/// Also see <see cref="Gst.Task" />
		/// for a more suitable functions for pushing buffers.
		/// </para>
		/// <para>
		/// In all cases, success or failure, the caller loses its reference to buffer
		/// after calling this function.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="buffer">
		/// the <see cref="Gst.Buffer" />
		/// </param>
		///<returns>
		/// a <see cref="Gst.FlowReturn" /> from the peer pad.
		/// </returns>
		public Gst.FlowReturn Push(Gst.Buffer buffer) { 
			// The push consumes the buffer reference even on failure; NOT_LINKED comes back when
			// there is no peer.
			var ret_native = Gst.Internal.Pad.Push((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), buffer.Handle.UnownedCopy());
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Sends the event to the peer of the given pad. This function is
		/// mainly used by elements to send events to their peer
		/// elements.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="event">
		/// the <see cref="Gst.Event" /> to send to the pad.
		/// </param>
		///<returns>
		/// TRUE if the event was handled.
		/// </returns>
		public bool PushEvent(Gst.Event @event) { 
			// The event reference is given up on every outcome, so an unowned copy of the handle
			// is passed.
			var ret_native = Gst.Internal.Pad.PushEvent((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), @event.Handle.UnownedCopy());
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Pushes a buffer list to the peer of pad.  <para>
		/// This function will call installed block probes before triggering any
		/// installed data probes.
		/// </para>
		/// <para>
		/// The function proceeds calling the chain function on the peer pad and returns
		/// the value from that function. If pad has no peer, <code>GST_FLOW_NOT_LINKED</code> will be
		/// returned. If the peer pad does not have any installed chainlist function
		/// every call to this function will return <code>GST_FLOW_NOT_SUPPORTED</code>.
		/// Also see <see cref="Gst.Task" /> for a more suitable functions
		/// for pushing buffer lists.
		/// </para>
		/// <para>
		/// In all cases, success or failure, the caller loses its reference to
		/// list after calling this function.
		/// </para>
		/// </summary>
		/// <param name="list">
		/// The <see cref="Gst.BufferList" /> to push.
		/// </param>
		///<returns>
		/// <see cref="Gst.FlowReturn" /> from the peer pad.
		/// </returns>
		public Gst.FlowReturn PushList(Gst.BufferList list) { 
			// Same ownership rule as Push, but for a whole list.
			var ret_native = Gst.Internal.Pad.PushList((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), list.Handle.UnownedCopy());
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Dispatches a query to a pad. The query should have been allocated by the
		/// caller via one of the type-specific allocation functions in gstutils.h. The
		/// element is responsible for filling the query with an appropriate response,
		/// which should then be parsed with a type-specific query parsing function.
		/// <para>
		/// Again, the caller is responsible for both the allocation and deallocation of
		/// the query structure.
		/// </para>
		/// <para>
		/// Please also note that some queries might need a running pipeline to work.
		/// </para>
		/// </summary>
		/// <param name="query">
		/// the <see cref="Gst.Query" /> to perform.
		/// </param>
		///<returns>
		/// TRUE if the query could be performed.
		/// </returns>
		public bool Query(Gst.Query query) { 
			// The query stays owned by the caller; the result is written into the same object.
			var ret_native = Gst.Internal.Pad.Query((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), query.Handle);
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Check if the given pad accepts the caps.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// TRUE if pad can accept the caps.
		/// </returns>
		public bool QueryAcceptCaps(Gst.Caps caps) { 
			var ret_native = Gst.Internal.Pad.QueryAcceptCaps((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), caps.Handle);
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Gets the capabilities that this pad can handle.
		/// <para>
		/// Note that this function does not return writable <see cref="Gst.Caps" />, use
		/// <code>gst_caps_make_writable()</code> before modifying the caps.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="filter">
		/// suggested <see cref="Gst.Caps" />, or NULL
		/// </param>
		///<returns>
		/// the caps of this pad with incremented ref-count. When
		/// there is no wrapping pad, this function returns filter or,
		/// when filter is NULL, ANY caps.
		/// </returns>
		public Gst.Caps QueryCaps(Gst.Caps? filter) { 
			// Same null-filter mapping as PeerQueryCaps; the result always carries a reference.
			var ret_native = Gst.Internal.Pad.QueryCaps((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), filter?.Handle ?? Gst.Internal.CapsUnownedHandle.NullHandle);
			var ret_conv = new Gst.Caps(ret_native);
			return ret_conv;
		}

		/// <summary>
		/// Queries a pad for a specific value.  <para>
		/// Converts src_val in format src_format to dest_val in format dest_format,
		/// if possible.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="srcFormat">
		/// a <see cref="Gst.Format" /> to convert from.
		/// </param>
		/// <param name="srcVal">
		/// a value to convert from.
		/// </param>
		/// <param name="destFormat">
		/// the <see cref="Gst.Format" /> to convert to.
		/// </param>
		/// <param name="destVal">
		/// a pointer to the result.
		/// </param>
		///<returns>
		/// TRUE if the query could be performed.
		/// </returns>
		public bool QueryConvert(Gst.Format srcFormat, long srcVal, Gst.Format destFormat, out long destVal) { 
			// As with the peer variant, destVal holds a meaningful value only when this returns
			// true.
			var ret_native = Gst.Internal.Pad.QueryConvert((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), srcFormat, srcVal, destFormat, out destVal);
			var out_native = destVal;
			var out_conv = out_native;
			var ret_conv = ret_native;
			destVal = out_conv;
			return ret_conv;
		}

		/// <summary>
		/// Invokes the default query handler for the given pad.
		/// The query is sent to the pad peer for pad direction SRC (in the future, other
		/// pads not originating from elements may also be handled).
		/// Please also note that some queries might need a running pipeline to work.
		/// If <code>parent</code> is not <code>NULL</code>, then any pending TOC events on pad will
		/// be checked and applied.
		/// </summary>
		/// <param name="parent">
		/// the parent of pad or NULL
		/// </param>
		/// <param name="query">
		/// the <see cref="Gst.Query" /> to handle
		/// </param>
		///<returns>
		/// TRUE if the query was performed successfully.
		/// </returns>
		public bool QueryDefault(Gst.Object? parent, Gst.Query query) { 
			// With a non-null parent, pending TOC events on the pad are checked and applied as
			// part of the query.
			var ret_native = Gst.Internal.Pad.QueryDefault((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), ((parent == null) ? IntPtr.Zero : ((parent).Handle).DangerousGetHandle()), query.Handle);
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Queries a pad for the total stream duration.  <para>
		/// Invokes the GstPad.query function of the pad.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="format">
		/// the <see cref="Gst.Format" /> requested
		/// </param>
		/// <param name="duration">
		/// A location in which to store the total duration, or NULL.
		/// </param>
		///<returns>
		/// TRUE if the query could be executed
		/// </returns>
		public bool QueryDuration(Gst.Format format, out long duration) { 
			var ret_native = Gst.Internal.Pad.QueryDuration((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), format, out duration);
			var out_native = duration;
			var out_conv = out_native;
			var ret_conv = ret_native;
			duration = out_conv;
			return ret_conv;
		}

		/// <summary>
		/// Queries a pad for the stream position.  <para>
		/// Invokes the GstPad.query function of the pad.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="format">
		/// The <see cref="Gst.Format" /> requested.
		/// </param>
		/// <param name="cur">
		/// A location in which to store the current position, or NULL.
		/// </param>
		///<returns>
		/// TRUE if the query could be executed.
		/// </returns>
		public bool QueryPosition(Gst.Format format, out long cur) { 
			var ret_native = Gst.Internal.Pad.QueryPosition((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), format, out cur);
			var out_native = cur;
			var out_conv = out_native;
			var ret_conv = ret_native;
			cur = out_conv;
			return ret_conv;
		}

		/// <summary>
		/// Remove the probe with id from pad.
		/// MT safe.
		/// </summary>
		public void RemoveProbe(ulong id) { 
			// The id is narrowed to the platform C unsigned long. The checked conversion throws
			// OverflowException when the id does not fit in nuint, for example on a 32-bit
			// process, instead of silently truncating it.
			Gst.Internal.Pad.RemoveProbe((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), new CULong(checked((nuint)id)));
		}

		/// <summary>
		/// Sends the event to the pad.  <para>
		/// This function can be used by applications to send events in the
		/// pipeline.
		/// </para>
		/// <para>
		/// If pad is a source pad, event should be an upstream event. If pad is a
		/// sink pad, event should be a downstream event. For example, you would not
		/// send a GST_EVENT_EOS on a src pad; EOS events only propagate downstream.
		/// Furthermore, some downstream events have to be serialized with data flow,
		/// like GST_EVENT_EOS, while some can travel out-of-band, like
		/// GST_EVENT_FLUSH_START. If the event needs to be serialized with data flow,
		/// this function will take the pad's stream lock while calling its
		/// event function.
		/// </para>
		/// <para>
		/// To find out whether an event type is upstream, downstream, or downstream and
		/// serialized, see <see cref="Gst.EventTypeFlags" />,
		/// <code>gst_event_type_get_flags()</code>.
		/// </para>
		/// <para>
		/// This function takes ownership of the provided event so you should
		/// <code>gst_event_ref()</code> it if you want to reuse the event after this call.
		/// </para>
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="event">
		/// the <see cref="Gst.Event" /> to send to the pad.
		/// </param>
		///<returns>
		/// TRUE if the event was handled. Events that trigger a
		/// flush fail if the pad is not activated.
		/// </returns>
		public bool SendEvent(Gst.Event @event) { 
			// The event is consumed. Flush-triggering events return false when the pad is not
			// active.
			var ret_native = Gst.Internal.Pad.SendEvent((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), @event.Handle.UnownedCopy());
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Like every Set...FunctionFull method, the notified handler keeps the delegate alive
		/// until native code replaces the function or frees the pad and calls DestroyNotify.
		/// </summary>
		public void SetActivateFunctionFull(PadActivateFunction activate) { 
			var activate_wrapper = new Gst.Internal.PadActivateFunctionNotifiedHandler(activate);
			Gst.Internal.Pad.SetActivateFunctionFull((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), activate_wrapper.NativeCallback, IntPtr.Zero, activate_wrapper.DestroyNotify);
		}

		/// <summary>
		/// Installing a new function releases the previous one through its destroy notify.
		/// </summary>
		public void SetActivatemodeFunctionFull(PadActivateModeFunction activatemode) { 
			var activatemode_wrapper = new Gst.Internal.PadActivateModeFunctionNotifiedHandler(activatemode);
			Gst.Internal.Pad.SetActivatemodeFunctionFull((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), activatemode_wrapper.NativeCallback, IntPtr.Zero, activatemode_wrapper.DestroyNotify);
		}

		/// <summary>
		/// Activates or deactivates the given pad.
		/// Normally called from within core state change functions.
		/// </summary>
		///<remarks>
		/// <para>
		/// If active, create and activate an appropriate scheduler on pad.
		/// If not active, deactivate and free the scheduler for pad.
		/// </para>
		/// </remarks>
		/// <param name="active">
		/// whether or not the pad should be active.
		/// </param>
		///<returns>
		/// TRUE if the operation was successful.
		/// </returns>
		public bool SetActive(bool active) { 
			// Activation creates the pad's scheduling; deactivation frees it. False means the
			// change did not happen.
			var ret_native = Gst.Internal.Pad.SetActive((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), active);
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// The chain function runs on streaming threads, so the delegate must be safe to call from
		/// threads other than the one that set it.
		/// </summary>
		public void SetChainFunctionFull(PadChainFunction chain) { 
			var chain_wrapper = new Gst.Internal.PadChainFunctionNotifiedHandler(chain);
			Gst.Internal.Pad.SetChainFunctionFull((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), chain_wrapper.NativeCallback, IntPtr.Zero, chain_wrapper.DestroyNotify);
		}

		/// <summary>
		/// Used for buffer lists; without one, ChainList returns NOT_SUPPORTED.
		/// </summary>
		public void SetChainListFunctionFull(PadChainListFunction chainlist) { 
			var chainlist_wrapper = new Gst.Internal.PadChainListFunctionNotifiedHandler(chainlist);
			Gst.Internal.Pad.SetChainListFunctionFull((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), chainlist_wrapper.NativeCallback, IntPtr.Zero, chainlist_wrapper.DestroyNotify);
		}

		/// <summary>
		/// Set the given private data gpointer on the pad.
		/// This function can only be used by the element that owns the pad.
		/// No locking is performed in this function.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="priv">
		/// The private data to attach to the pad.
		/// </param>
		public void SetElementPrivate(nint priv) { 
			// No lock is taken and the pointer is stored as-is; only the owning element should
			// write it.
			Gst.Internal.Pad.SetElementPrivate((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), priv);
		}

		/// <summary>
		/// Available from version 1.8 of the native library; older runtimes do not have the native
		/// entry point.
		/// </summary>
		[Version("1.8")]
		public void SetEventFullFunctionFull(PadEventFullFunction @event) { 
			// The full variant returns a FlowReturn instead of a bool; installing it replaces the
			// plain event function.
			var event_wrapper = new Gst.Internal.PadEventFullFunctionNotifiedHandler(@event);
			Gst.Internal.Pad.SetEventFullFunctionFull((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), event_wrapper.NativeCallback, IntPtr.Zero, event_wrapper.DestroyNotify);
		}

		/// <summary>
		/// Installing this replaces any event function set before, including one set through the
		/// full variant.
		/// </summary>
		public void SetEventFunctionFull(PadEventFunction @event) { 
			var event_wrapper = new Gst.Internal.PadEventFunctionNotifiedHandler(@event);
			Gst.Internal.Pad.SetEventFunctionFull((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), event_wrapper.NativeCallback, IntPtr.Zero, event_wrapper.DestroyNotify);
		}

		/// <summary>
		/// The get-range function serves pull mode; it runs on the thread of whoever pulls.
		/// </summary>
		public void SetGetrangeFunctionFull(PadGetRangeFunction get) { 
			var get_wrapper = new Gst.Internal.PadGetRangeFunctionNotifiedHandler(get);
			Gst.Internal.Pad.SetGetrangeFunctionFull((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), get_wrapper.NativeCallback, IntPtr.Zero, get_wrapper.DestroyNotify);
		}

		/// <summary>
		/// Replaces the default internal-links iterator used by IterateInternalLinks.
		/// </summary>
		public void SetIterateInternalLinksFunctionFull(PadIterIntLinkFunction iterintlink) { 
			var iterintlink_wrapper = new Gst.Internal.PadIterIntLinkFunctionNotifiedHandler(iterintlink);
			Gst.Internal.Pad.SetIterateInternalLinksFunctionFull((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), iterintlink_wrapper.NativeCallback, IntPtr.Zero, iterintlink_wrapper.DestroyNotify);
		}

		/// <summary>
		/// Called while linking; its result can refuse the link.
		/// </summary>
		public void SetLinkFunctionFull(PadLinkFunction link) { 
			var link_wrapper = new Gst.Internal.PadLinkFunctionNotifiedHandler(link);
			Gst.Internal.Pad.SetLinkFunctionFull((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), link_wrapper.NativeCallback, IntPtr.Zero, link_wrapper.DestroyNotify);
		}

		/// <summary>
		/// Same value as the Offset setter; both call the same native function.
		/// </summary>
		public void SetOffset(long offset) { 
			Gst.Internal.Pad.SetOffset((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), offset);
		}

		/// <summary>
		/// Replaces the query handler; QueryDefault stays callable from inside it.
		/// </summary>
		public void SetQueryFunctionFull(PadQueryFunction query) { 
			var query_wrapper = new Gst.Internal.PadQueryFunctionNotifiedHandler(query);
			Gst.Internal.Pad.SetQueryFunctionFull((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), query_wrapper.NativeCallback, IntPtr.Zero, query_wrapper.DestroyNotify);
		}

		/// <summary>
		/// Called while unlinking; no return value, so it cannot stop the unlink.
		/// </summary>
		public void SetUnlinkFunctionFull(PadUnlinkFunction unlink) { 
			var unlink_wrapper = new Gst.Internal.PadUnlinkFunctionNotifiedHandler(unlink);
			Gst.Internal.Pad.SetUnlinkFunctionFull((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), unlink_wrapper.NativeCallback, IntPtr.Zero, unlink_wrapper.DestroyNotify);
		}

		/// <summary>
		/// Starts a task that repeatedly calls func with user_data. This function
		/// is mostly used in pad activation functions to start the dataflow.
		/// The <code>GST_PAD_STREAM_LOCK</code> of pad will automatically be acquired
		/// before func is called.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		///<returns>
		/// a <code>gboolean</code> if the task could be started.
		/// </returns>
		public bool StartTask(TaskFunction func) { 
			// The task holds the delegate until it is destroyed. The stream lock is taken before
			// every call to func.
			var func_wrapper = new Gst.Internal.TaskFunctionNotifiedHandler(func);
			var ret_native = Gst.Internal.Pad.StartTask((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), func_wrapper.NativeCallback, IntPtr.Zero, func_wrapper.DestroyNotify);
			var ret_conv = ret_native;
			return ret_conv;
		}

		public void StickyEventsForeach(PadStickyEventsForeachFunction foreachFunc) { 
			// Call-scoped handler: the foreach is synchronous, so no destroy notify is needed.
			var foreachFunc_wrapper = new Gst.Internal.PadStickyEventsForeachFunctionCallHandler(foreachFunc);
			Gst.Internal.Pad.StickyEventsForeach((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), foreachFunc_wrapper.NativeCallback, IntPtr.Zero);
		}

		/// <summary>
		/// Stop the task of pad. This function will also make sure that the
		/// function executed by the task will effectively stop if not called
		/// from the GstTaskFunction.
		/// </summary>
		///<remarks>
		/// <para>
		/// This function will deadlock if called from the GstTaskFunction of
		/// the task. Use <code>gst_task_pause()</code> instead.
		/// </para>
		/// </remarks>
		///<returns>
		/// TRUE if the task could be stopped or FALSE on error.
		/// </returns>
		public bool StopTask() { 
			// Deadlocks if called from inside the task function; use PauseTask there instead.
			var ret_native = Gst.Internal.Pad.StopTask((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Store the sticky event on pad
		/// </summary>
		///<returns>
		/// <see cref="Gst.FlowReturn" />.GST_FLOW_OK on success, GST_FLOW_FLUSHING when the pad was
		/// flushing or GST_FLOW_EOS when the pad was <code>GST_EVENT_PAD_FLAG_EOS</code>.
		/// </returns>
		[Version("1.2")]
		public Gst.FlowReturn StoreStickyEvent(Gst.Event @event) { 
			// The event is passed by its own handle, not an unowned copy, unlike PushEvent and
			// SendEvent; the caller keeps its reference.
			var ret_native = Gst.Internal.Pad.StoreStickyEvent((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), @event.Handle);
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// Unlinks the source pad from the sink pad. Will emit the GstPad.unlinked
		/// signal on both pads.
		/// </summary>
		///<remarks>
		/// <para>
		/// MT safe.
		/// </para>
		/// </remarks>
		/// <param name="sinkpad">
		/// the sink <see cref="Gst.Pad" /> to unlink.
		/// </param>
		///<returns>
		/// TRUE if the pads were unlinked. This function returns FALSE if
		/// the pads were not linked together.
		/// </returns>
		public bool Unlink(Gst.Pad sinkpad) { 
			// Returns false when the two pads were not linked to each other; the unlinked signal
			// then does not fire.
			var ret_native = Gst.Internal.Pad.Unlink((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), ((sinkpad).Handle).DangerousGetHandle());
			var ret_conv = ret_native;
			return ret_conv;
		}

		/// <summary>
		/// A helper function you can use that sets the
		/// FIXED_CAPS flag This way the default
		/// GstPad.getcaps function will always return the
		/// negotiated caps or in case the pad is not negotiated,
		/// the padtemplate caps.
		/// </summary>
		///<remarks>
		/// <para>
		/// The negotiated caps will then be unreffed when the pad
		/// is finalized.
		/// </para>
		/// </remarks>
		public void UseFixedCaps() { 
			// After this, caps queries return the negotiated caps, or the template caps when
			// nothing has been negotiated yet.
			Gst.Internal.Pad.UseFixedCaps((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
		}

		/// <summary>
		/// The capabilities of the pad
		/// </summary>
		public Caps Caps {
			// Read through the GObject property, so it returns the property's value rather than
			// calling GetCurrentCaps.
			get => Pad.CapsPropertyDefinition.Get(this);
		}
		
		/// <summary>
		/// The direction of the pad
		/// </summary>
		public new PadDirection Direction {
			// Reads native state directly instead of going through DirectionPropertyDefinition;
			// the result is the same.
			get => Gst.Internal.Pad.GetDirection((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
		}
		
		/// <summary>
		/// Offset used in calculating running time for the pad
		/// </summary>
		public long Offset {
			get => Gst.Internal.Pad.GetOffset((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()));
			set => Gst.Internal.Pad.SetOffset((((Gst.Internal.PadHandle)Handle).DangerousGetHandle()), value);
		}
		
		/// <summary>
		/// The pad template that describes capabilities
		/// this <see cref="Gst.Pad" /> can have.
		/// </summary>
		public PadTemplate Template {
			// The template can also be set through the property system, which ties it to the pad.
			get => Pad.TemplatePropertyDefinition.Get(this);
			set => Pad.TemplatePropertyDefinition.Set(this, value);
		}
		
		public new static readonly GObject.Property<Gst.Caps, Gst.Pad> CapsPropertyDefinition = new GObject.Property<Gst.Caps, Gst.Pad>(
			"caps",
			"Caps");
		
		public static readonly GObject.Property<Gst.PadDirection, Gst.Pad> DirectionPropertyDefinition = new GObject.Property<Gst.PadDirection, Gst.Pad>(
			"direction",
			"Direction");
		
		public static readonly GObject.Property<long, Gst.Pad> OffsetPropertyDefinition = new GObject.Property<long, Gst.Pad>(
			"offset",
			"Offset");
		
		public static readonly GObject.Property<Gst.PadTemplate, Gst.Pad> TemplatePropertyDefinition = new GObject.Property<Gst.PadTemplate, Gst.Pad>(
			"template",
			"Template");
		
		
		/// <summary>
		/// Signal arguments for the <see cref="OnLinked"/> signal
		/// </summary>
		/// <seealso href="https://developer-old.gnome.org/gobject/unstable/gobject-Signals.html#g-signal-connect ">Signal connection</seealso>
		public sealed class LinkedSignalArgs : SignalArgs
		{
			/// <summary>
			/// Args[0] is the emitting pad, so index 1 is the other pad of the link.
			/// </summary>
			public Gst.Pad Peer => Extract<Gst.Pad>(Args[1])!;
		}
		
		/// <summary>
		/// Signal definition for the linked signal.
		/// </summary>
		public static readonly GObject.Signal<Gst.Pad, LinkedSignalArgs> LinkedSignal = new GObject.Signal<Gst.Pad, LinkedSignalArgs>("linked", "OnLinked");
		
		/// <summary>
		/// Signal connection handler for the <see cref="OnLinked"/> signal.
		/// <para>
		///  Emitted when this pad is linked to another.
		/// </para>
		/// </summary>
		/// <returns>The signal connection handler that will be called.</returns>
		/// <seealso href="https://developer-old.gnome.org/gobject/unstable/gobject-Signals.html#g-signal-connect ">Signal connection</seealso>
		public event GObject.SignalHandler<Gst.Pad, LinkedSignalArgs> OnLinked
		{
			// Handlers run before the default handler (afterEvent is false).
			add => LinkedSignal.Connect(this, value, afterEvent: false);
			remove => LinkedSignal.Disconnect(this, value);
		}
		
		/// <summary>
		/// Signal arguments for the <see cref="OnUnlinked"/> signal
		/// </summary>
		/// <seealso href="https://developer-old.gnome.org/gobject/unstable/gobject-Signals.html#g-signal-connect ">Signal connection</seealso>
		public sealed class UnlinkedSignalArgs : SignalArgs
		{
			/// <summary>
			/// Same layout as the linked signal: index 1 is the former peer.
			/// </summary>
			public Gst.Pad Peer => Extract<Gst.Pad>(Args[1])!;
		}
		
		/// <summary>
		/// Signal definition for the unlinked signal.
		/// </summary>
		public static readonly GObject.Signal<Gst.Pad, UnlinkedSignalArgs> UnlinkedSignal = new GObject.Signal<Gst.Pad, UnlinkedSignalArgs>("unlinked", "OnUnlinked");
		
		/// <summary>
		/// Signal connection handler for the <see cref="OnUnlinked"/> signal.
		/// <para>
		///  Emitted when this pad is unlinked from its peer.
		/// </para>
		/// </summary>
		/// <returns>The signal connection handler that will be called.</returns>
		/// <seealso href="https://developer-old.gnome.org/gobject/unstable/gobject-Signals.html#g-signal-connect ">Signal connection</seealso>
		public event GObject.SignalHandler<Gst.Pad, UnlinkedSignalArgs> OnUnlinked
		{
			add => UnlinkedSignal.Connect(this, value, afterEvent: false);
			remove => UnlinkedSignal.Disconnect(this, value);
		}
	}
}
