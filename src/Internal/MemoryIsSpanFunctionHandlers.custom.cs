/*
 * Adapts a managed Gst.MemoryIsSpanFunction to the native delegate, in four handler variants that
 * differ only in how long the handler is kept alive. Each Native method wraps both memory pointers
 * in Gst.Memory over boxed copies and calls the managed callback with the shared offset reference.
 * Exceptions are reported through GLib.UnhandledException and then rethrown. The Async variant
 * frees its GCHandle after its first completed call, the Call variant holds none, the Forever
 * variant never frees it, and the Notified variant frees it when native code invokes
 * DestroyNotify.
 */
using System;

namespace Gst.Internal {
	public class MemoryIsSpanFunctionAsyncHandler {
		private Gst.MemoryIsSpanFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;
		public Gst.Internal.MemoryIsSpanFunction NativeCallback;

		public MemoryIsSpanFunctionAsyncHandler(Gst.MemoryIsSpanFunction managed)
		{
			managedCallback = managed;
			// Keeps this handler, and with it NativeCallback, reachable through a GCHandle while
			// native code may still hold the function pointer.
			gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new Gst.Internal.MemoryIsSpanFunction (Native);
		}

		bool Native (IntPtr mem1, IntPtr mem2, ref nuint offset)
		{
			try {
				var gst_mem1 = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem1));
				var gst_mem2 = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem2));
				// Because offset is passed by reference, a value the callback sets is seen by the
				// native caller.
				var __result = managedCallback (gst_mem1, gst_mem2, ref offset);
				// Releases the GCHandle after the first completed call, so the native side must
				// not invoke this callback again.
				gch.Free ();
				return __result;
			} catch (Exception __e) {
				GLib.UnhandledException.Raise (__e);
				throw;
			}
		}
	}

	public class MemoryIsSpanFunctionCallHandler {
		private Gst.MemoryIsSpanFunction managedCallback;
		/// <summary>
		/// Without a GCHandle, the caller must keep this object reachable for as long as native
		/// code may call NativeCallback.
		/// </summary>
		public Gst.Internal.MemoryIsSpanFunction NativeCallback;

		public MemoryIsSpanFunctionCallHandler(Gst.MemoryIsSpanFunction managed)
		{
			managedCallback = managed;
			NativeCallback = new Gst.Internal.MemoryIsSpanFunction (Native);
		}

		bool Native (IntPtr mem1, IntPtr mem2, ref nuint offset)
		{
			try {
				var gst_mem1 = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem1));
				var gst_mem2 = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem2));
				var __result = managedCallback (gst_mem1, gst_mem2, ref offset);
				return __result;
			} catch (Exception __e) {
				GLib.UnhandledException.Raise (__e);
				throw;
			}
		}
	}

	public class MemoryIsSpanFunctionForeverHandler {
		private Gst.MemoryIsSpanFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;
		public Gst.Internal.MemoryIsSpanFunction NativeCallback;

		public MemoryIsSpanFunctionForeverHandler(Gst.MemoryIsSpanFunction managed)
		{
			managedCallback = managed;
			// This GCHandle is never freed, so the handler lives until the process ends.
			gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
			NativeCallback = new Gst.Internal.MemoryIsSpanFunction (Native);
		}

		bool Native (IntPtr mem1, IntPtr mem2, ref nuint offset)
		{
			try {
				var gst_mem1 = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem1));
				var gst_mem2 = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem2));
				var __result = managedCallback (gst_mem1, gst_mem2, ref offset);
				return __result;
			} catch (Exception __e) {
				GLib.UnhandledException.Raise (__e);
				throw;
			}
		}
	}

	public class MemoryIsSpanFunctionNotifiedHandler {
		public Gst.Internal.MemoryIsSpanFunction NativeCallback;
		public GLib.Internal.DestroyNotify DestroyNotify;
		private Gst.MemoryIsSpanFunction managedCallback;
		private global::System.Runtime.InteropServices.GCHandle gch;

		public MemoryIsSpanFunctionNotifiedHandler(Gst.MemoryIsSpanFunction managed)
		{
			// Assigned before the null check so a non-null callback keeps it. A null callback
			// clears both delegates and leaves gch unallocated.
			DestroyNotify = DestroyCallback;
			managedCallback = managed;
			if (managedCallback == null) {
				NativeCallback = null;
				DestroyNotify = null;
			} else {
				gch = global::System.Runtime.InteropServices.GCHandle.Alloc (this);
				NativeCallback = new Gst.Internal.MemoryIsSpanFunction (Native);
			}
		}

		void DestroyCallback (IntPtr userData)
		{
			// Called by native code when it drops the callback; userData is ignored because the
			// handler frees its own GCHandle.
			gch.Free ();
		}

		bool Native (IntPtr mem1, IntPtr mem2, ref nuint offset)
		{
			try {
				var gst_mem1 = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem1));
				var gst_mem2 = new Gst.Memory(Gst.Internal.MemoryOwnedHandle.FromUnowned (mem2));
				var __result = managedCallback (gst_mem1, gst_mem2, ref offset);
				return __result;
			} catch (Exception __e) {
				GLib.UnhandledException.Raise (__e);
				throw;
			}
		}
	}
}
