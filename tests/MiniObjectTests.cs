/*
 * Checks MiniObject reference counting, writability, copying, qdata and locking on caps and memory
 * wrapped as plain MiniObjects. Wrap builds its handle with FromUnowned. NewCaps disposes its caps
 * right after wrapping, yet the wrapper still reports refcount 1, so the MiniObject becomes the
 * caps' only holder. The tests then raise and drop that count and watch IsWritable follow it.
 */
namespace Gst.Tests;

// Mini objects.
public class MiniObjectTests
{
    public MiniObjectTests() => GstFixture.Init();

    private static MiniObject Wrap(IntPtr ptr) => new(Gst.Internal.MiniObjectOwnedHandle.FromUnowned(ptr));

    // Caps as a mini object held by its wrapper alone.
    private static MiniObject NewCaps()
    {
        using var caps = Functions.CapsFromString("video/x-raw, width=(int)320");
        return Wrap(caps.Handle.DangerousGetHandle());
    }

    [Fact]
    public void RefMakesSharedAndUnrefWritableAgain()
    {
        var caps = NewCaps();
        Assert.Equal(1, caps.Refcount);
        // A mini object is writable only while its refcount is 1. Any extra reference makes it
        // shared.
        Assert.True(caps.IsWritable());
        var extra = caps.Ref();
        Assert.Equal(2, caps.Refcount);
        Assert.False(caps.IsWritable());
        // Unreffing through the extra wrapper brings the count back to 1.
        extra.Unref();
        Assert.Equal(1, caps.Refcount);
        Assert.True(caps.IsWritable());
        // extra's reference was already released by Unref. Suppressing its handle's finalizer
        // keeps that reference from being released a second time.
        GC.SuppressFinalize(extra.Handle);
        // A mini object made in managed memory is freed as such, not unreffed.
        Assert.Equal(0, GstFixture.CriticalsDuring(() => new MiniObject().Handle.Dispose()));
    }

    [Fact]
    public void MakeWritableCopiesASharedObject()
    {
        var mini = NewCaps();
        // The wrapper keeps its reference, so the object is shared and a copy is made.
        var writable = mini.MakeWritable()!;
        // The copy is a separate object with refcount 1, and the original keeps its own count of
        // 1.
        Assert.NotEqual(mini, writable);
        Assert.True(writable.IsWritable());
        Assert.Equal(1, writable.Refcount);
        Assert.Equal(1, mini.Refcount);
        // GetCopy returns a new object even when the original could have been reused.
        var copy = mini.GetCopy()!;
        Assert.NotEqual(mini, copy);
        Assert.Equal(1, copy.Refcount);
    }

    [Fact]
    public void QdataIsSetGotStolenAndFreed()
    {
        var mini = NewCaps();
        var quark = GLib.Quark.FromString("test-qdata");
        var freed = new List<IntPtr>();
        GLib.Internal.DestroyNotify notify = p => freed.Add(p);
        Assert.Equal(IntPtr.Zero, mini.GetQdata(quark));
        // The qdata value is the raw pointer 11, and notify is the function called when that value
        // is dropped.
        mini.SetQdata(quark, 11, notify);
        Assert.Equal((IntPtr) 11, mini.GetQdata(quark));
        Assert.Equal(IntPtr.Zero, mini.GetQdata(GLib.Quark.FromString("test-other")));
        // Replacing 11 with 22 calls notify for the old value 11.
        mini.SetQdata(quark, 22, notify);
        Assert.Equal(new IntPtr[] { 11 }, freed);
        // Stealing returns 22 without calling notify, so freed still holds only 11. A second steal
        // finds nothing and returns zero.
        Assert.Equal((IntPtr) 22, mini.StealQdata(quark));
        Assert.Equal(IntPtr.Zero, mini.GetQdata(quark));
        Assert.Equal(IntPtr.Zero, mini.StealQdata(quark));
        Assert.Single(freed);
        // The delegate is kept alive so that native code never calls a collected delegate.
        GC.KeepAlive(notify);
    }

    [Fact]
    public void LockableMemoryLocksExclusivelyAndReadOnly()
    {
        // This is a 16-byte buffer from the default allocator (zero pointer) with null allocation
        // parameters.
        var buffer = Gst.Internal.Buffer.NewAllocate(IntPtr.Zero, 16, Gst.Internal.AllocationParamsUnownedHandle.NullHandle);
        using var memoryHandle = Gst.Internal.Buffer.GetMemory(buffer, 0);
        var memory = Wrap(memoryHandle.DangerousGetHandle());
        // An exclusive read lock and a plain read lock can be held together, but an exclusive
        // write lock is refused while reads are held.
        Assert.True(memory.Lock(LockFlags.Read | LockFlags.Exclusive));
        Assert.True(memory.Lock(LockFlags.Read));
        Assert.False(memory.Lock(LockFlags.Write | LockFlags.Exclusive));
        // Each lock is released with the same flags it was taken with.
        memory.Unlock(LockFlags.Read);
        memory.Unlock(LockFlags.Read | LockFlags.Exclusive);
        // Caps refuse the same read lock that memory accepted.
        Assert.False(NewCaps().Lock(LockFlags.Read));
    }
}
