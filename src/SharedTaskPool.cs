/*
 * Wraps a native shared task pool, a task pool whose number of worker threads is capped by a
 * settable maximum, as a GObject-backed managed object. Every creation path ends in the same
 * toggle-reference setup, which keeps the native object alive while the wrapper is reachable. The
 * max-thread calls pass the raw pointer taken from Handle.
 */
using System;
using static GObject.Internal.ObjectExtension;
using static GLib.Internal.StringHelper;

namespace Gst 
{
	[GObject.HandleAttribute<Gst.Internal.SharedTaskPoolHandle>]
	public class SharedTaskPool : Gst.TaskPool, GObject.GTypeProvider, GObject.InstanceFactory
	{
		protected internal SharedTaskPool(Gst.Internal.SharedTaskPoolHandle handle):base(handle)
		{
		}

		[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
		// Generated constructor for Gst.SharedTaskPool
		public SharedTaskPool(params GObject.ConstructArgument[] constructArguments) : this (CreateLegacy(constructArguments)) 
		{
		}

		[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
		protected SharedTaskPool(GObject.CreationData data) : base(data) 
		{
		}

		public static SharedTaskPool NewWithProperties(GObject.ConstructArgument[] constructArguments)
		{
		    var ptr = GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments);
		    return CreateInstance(ptr);
		}

		public static SharedTaskPool NewFromPointer(nint ptr, bool ownsHandle)
		{
			return GObject.Internal.InstanceWrapper.WrapHandle<SharedTaskPool>(ptr, ownsHandle);
		}

		// Generated constructor Gst.SharedTaskPool.new
		[Version("1.20")]
		public static Gst.SharedTaskPool New()
		{
		    var ptr = Gst.Internal.SharedTaskPool.New();
		    return CreateInstance(ptr);
		}

		/// <summary>
		/// The newly created object is floating. The toggle reference is added first; RefSink then
		/// clears the floating flag and Unref drops the creation reference, which leaves the toggle
		/// reference holding the object. Calling Unref before AddToggleRef would let the count
		/// reach zero and free the object.
		/// </summary>
		private static SharedTaskPool CreateInstance(nint ptr)
		{
			var result = new SharedTaskPool(new Gst.Internal.SharedTaskPoolHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			GObject.Internal.Object.RefSink(ptr);
			GObject.Internal.Object.Unref(ptr);
		    return result;
		}

		private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
		{
			var handle = new Gst.Internal.SharedTaskPoolHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));
			// Setup runs the same toggle, sink and unref sequence against the wrapper built by the
			// base constructor.
			return new GObject.CreationData { Handle = handle, Setup = static (GObject.Object obj) =>
			{
				GObject.Internal.InstanceCache.AddToggleRef(obj);
				var __ptr = obj.Handle.DangerousGetHandle();
				GObject.Internal.Object.RefSink(__ptr);
				GObject.Internal.Object.Unref(__ptr);
			}};
		}

		// Generated from method Gst.SharedTaskPool.Get_Type
		public static new GObject.Type GetGType() 
		{
			var __result = Gst.Internal.SharedTaskPool.GetGType();
			return (GObject.Type) __result;
		}

		/// <summary>
		/// Wraps a pointer that already exists and adds only the toggle reference. ownsHandle is
		/// not consulted, and no sink or unref takes place.
		/// </summary>
		static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
		{
			var result = new SharedTaskPool(new Gst.Internal.SharedTaskPoolHandle(ptr));
			GObject.Internal.InstanceCache.AddToggleRef(result);
			return result;
		}
		
		// Generated from method Gst.SharedTaskPool.Get_Max_Threads
		[Version("1.20")]
		public uint GetMaxThreads()
		{
			// Reads the current thread cap, which is the value last passed to SetMaxThreads or the
			// pool's starting value.
			var __result = Gst.Internal.SharedTaskPool.GetMaxThreads(Handle.DangerousGetHandle());
			return __result;
		}
		
		// Generated from method Gst.SharedTaskPool.Set_Max_Threads
		[Version("1.20")]
		public void SetMaxThreads(uint maxThreads)
		{
			Gst.Internal.SharedTaskPool.SetMaxThreads(Handle.DangerousGetHandle(), maxThreads);
		}
	}
}
