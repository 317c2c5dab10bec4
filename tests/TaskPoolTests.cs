/*
 * Drives task pools through the raw Internal.TaskPool calls on the pool's native pointer. The
 * native order is Prepare, then Push, then DisposeHandle for each pushed id, then Cleanup. A
 * ManualResetEventSlim, set by the pushed delegate, lets each test wait with a timeout for the
 * function to run. A pool set to zero threads holds pushed work until threads are allowed again.
 * An unprepared plain pool refuses pushes with an error.
 */
namespace Gst.Tests;

// Task pools. The pool calls that the library imports but does not wrap are used as they are.
public class TaskPoolTests
{
    public TaskPoolTests() => GstFixture.Init();

    [Fact]
    public void SharedTaskPoolRunsAPushedFunction()
    {
        var pool = SharedTaskPool.New();
        // A new shared pool starts with a maximum of one thread.
        Assert.Equal(1u, pool.GetMaxThreads());
        pool.SetMaxThreads(3);
        Assert.Equal(3u, pool.GetMaxThreads());

        var ptr = pool.Handle.DangerousGetHandle();
        Internal.TaskPool.Prepare(ptr, out var error);
        // An invalid error handle means no error was reported.
        Assert.True(error.IsInvalid);
        var ran = new ManualResetEventSlim();
        var threadId = 0;
        var func = new Internal.TaskPoolFunctionAsyncHandler(() => { threadId = Environment.CurrentManagedThreadId; ran.Set(); });
        // The delegate's native callback is pushed with no user data. The returned id is released
        // with DisposeHandle before Cleanup.
        var id = Internal.TaskPool.Push(ptr, func.NativeCallback, IntPtr.Zero, out error);
        Assert.True(error.IsInvalid);
        Assert.True(ran.Wait(5000));
        // A different managed thread id shows the function ran on a pool thread, not on the test
        // thread.
        Assert.NotEqual(Environment.CurrentManagedThreadId, threadId);
        Internal.TaskPool.DisposeHandle(ptr, id);
        Internal.TaskPool.Cleanup(ptr);
    }

    [Fact]
    public void FrozenPoolRunsNothingUntilThreadsAreAllowed()
    {
        var pool = SharedTaskPool.New();
        var ptr = pool.Handle.DangerousGetHandle();
        Internal.TaskPool.Prepare(ptr, out _);
        pool.SetMaxThreads(0); // freezes the pool
        Assert.Equal(0u, pool.GetMaxThreads());
        var ran = new ManualResetEventSlim();
        var func = new Internal.TaskPoolFunctionAsyncHandler(ran.Set);
        Internal.TaskPool.Push(ptr, func.NativeCallback, IntPtr.Zero, out var error);
        Assert.True(error.IsInvalid);
        // Nothing runs during 300 ms while the pool is frozen. Raising the limit to one then lets
        // the queued function run.
        Assert.False(ran.Wait(300));
        pool.SetMaxThreads(1);
        Assert.True(ran.Wait(5000));
        Internal.TaskPool.Cleanup(ptr);

        // A plain pool that was never prepared has no threads to push to.
        var plain = TaskPool.NewFromPointer(Internal.TaskPool.New(), true);
        var call = new Internal.TaskPoolFunctionCallHandler(() => { });
        var id = Internal.TaskPool.Push(plain.Handle.DangerousGetHandle(), call.NativeCallback, IntPtr.Zero, out error);
        // Push returns a zero id and fills error, whose message is read through GException.
        Assert.Equal(IntPtr.Zero, id);
        Assert.Equal("No thread pool", new GLib.GException(error).Message);
    }
}
