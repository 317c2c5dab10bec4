/*
 * Wraps native event pointers in SafeHandle subclasses that differ in who frees the memory.
 * Unowned handles never release. Owned handles drop the event through the boxed free of the event
 * GType, and managed handles free a block they allocated themselves with GLib. The array handles
 * treat a pointer as contiguous EventData records, copying them out one by one or packing managed
 * events into one new block.
 */
namespace Gst.Internal {
    using System;
    using System.Runtime.InteropServices;
    
    public class EventUnownedHandle : Gst.Internal.EventHandle {
        
        internal EventUnownedHandle(): 
                base(false) {
        }

        public EventUnownedHandle(IntPtr ptr): 
                base(false) {
            SetHandle (ptr);
        }

        private static Gst.Internal.EventUnownedHandle nullHandle;
        public static Gst.Internal.EventUnownedHandle NullHandle { 
            get {
                // Created on first read and reused afterwards. It never receives a pointer, so it
                // stands for a null event.
                return nullHandle ?? (nullHandle = new Gst.Internal.EventUnownedHandle ());
            }
        }

        protected override bool ReleaseHandle() {
            // Unowned handles pass ownsHandle false, so SafeHandle does not call this; the throw
            // marks the path as not allowed.
            throw new Exception("UnownedHandle must not be freed");
        }
    }
    
    public class EventOwnedHandle : Gst.Internal.EventHandle {
        
        internal EventOwnedHandle(): base(true) {
        }

        public EventOwnedHandle(IntPtr ptr): base(true) {
            SetHandle (ptr);
        }

        public static Gst.Internal.EventOwnedHandle FromUnowned(IntPtr ptr) {
            // BoxedCopy yields a new reference or copy for this handle to free, leaving the
            // reference that ptr holds untouched.
            return new Gst.Internal.EventOwnedHandle (GObject.Internal.Functions.BoxedCopy((GObject.Type)Gst.Internal.Event.GetGType(), ptr));
        }
        
        protected override bool ReleaseHandle() {
            GObject.Internal.Functions.BoxedFree((GObject.Type)Gst.Internal.Event.GetGType(), handle);
            return true;
        }
    }
    
    public class EventManagedHandle : Gst.Internal.EventOwnedHandle {
        
        EventManagedHandle(IntPtr handle) : 
                base(handle) {
        }
        
        /// <summary>
        /// Allocates zeroed EventData with GLib malloc, which ReleaseHandle frees with GLib.
        /// </summary>
        public static Gst.Internal.EventManagedHandle Create() {
            IntPtr mem = GLib.Functions.Malloc((nuint)Marshal.SizeOf<EventData>());
            Marshal.StructureToPtr(new EventData(), mem, false);
            return new Gst.Internal.EventManagedHandle(mem);
        }
        
        /// <summary>
        /// Replaces the inherited boxed free, because this memory came from Malloc and not from the
        /// event type.
        /// </summary>
        protected override bool ReleaseHandle() {
            GLib.Functions.Free(handle);
            return true;
        }
    }
    
    public class EventArrayUnownedHandle : Gst.Internal.EventArrayHandle {

        private static EventArrayUnownedHandle nullHandle;
        public static EventArrayUnownedHandle NullHandle { 
            get {
                return nullHandle ?? (nullHandle = new EventArrayUnownedHandle ());
            }
        }

        int length;
        
        internal EventArrayUnownedHandle(): base(false) {
        }

        public EventArrayUnownedHandle(IntPtr ptr, int length): base(false) {
            this.length = length;
            SetHandle (ptr);
        }
        
        public Gst.Event[] ToArray(int length) {
            return ToNullableArray(length) ?? throw new InvalidOperationException("Handle is invalid");
        }
        
        public Gst.Event[] ToNullableArray(int length) {
            if (IsInvalid)
                return null;

            // Records lie back to back: with record size S, element i is read at handle plus i
            // times S. Each one becomes its own owned copy, so the returned events outlive this
            // memory.
            Gst.Event[] ret = new Gst.Event[length];
            var current = handle;
            for (int i = 0; i < length; i++) {
                var ownedHandle = new Gst.Internal.EventUnownedHandle(current).OwnedCopy();
                ret[i] = new Gst.Event(ownedHandle);
                current += Marshal.SizeOf<EventData>();
            }
            return ret;
        }

        protected override bool ReleaseHandle() {
            throw new Exception("UnownedHandle must not be freed");
        }
    }
    
    public class EventArrayOwnedHandle : Gst.Internal.EventArrayHandle {
        
        EventArrayOwnedHandle(IntPtr ptr): base(true) {
            SetHandle (ptr);
        }
        
        unsafe public static Gst.Internal.EventArrayOwnedHandle Create(Gst.Event[] data) {
            var elementSize = Marshal.SizeOf<EventData>();
            // MallocN allocates Length times elementSize bytes, and GLib returns a null pointer
            // for an empty array.
            var ptr = (EventData*)GLib.Functions.MallocN((nuint)data.Length, (nuint)elementSize);
            EventData* creationPtr = ptr;
            for (int i = 0; i < data.Length; i++) {
                var currHandle = (EventData*)(data[i].Handle.DangerousGetHandle());
                // Copies only the record bytes, so pointers inside each record still refer to the
                // source events' data. ReleaseHandle frees just this block.
                System.Buffer.MemoryCopy(currHandle, creationPtr, elementSize, elementSize);
                creationPtr += 1;
            }
            return new Gst.Internal.EventArrayOwnedHandle((IntPtr)ptr);
        }

        protected override bool ReleaseHandle() {
            GLib.Functions.Free (handle);
            return true;
        }
    }
}
