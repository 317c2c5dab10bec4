/*
 * Checks global helpers that need no pipeline: the poll and vector deque constructors, the preset
 * application directory, and the protection and tracing queries when there is nothing to report.
 * Each result is judged by whether its handle is valid or by a null or empty answer.
 */
namespace Gst.Tests;

// Other globals.
public class GlobalsTests
{
    public GlobalsTests() => GstFixture.Init();

    [Fact]
    public void PollsAndQueuesAreMade()
    {
        using var poll = Functions.PollNew(true);
        // A valid handle is the only thing checked. The using statement frees the poll.
        Assert.False(poll!.Handle.IsInvalid);
        using var timer = Functions.PollNewTimer();
        Assert.False(timer!.Handle.IsInvalid);

        // The argument is the initial size of the queue.
        using var queue = Functions.VecDequeNew(4);
        Assert.False(queue.Handle.IsInvalid);
        using var structs = Functions.VecDequeNewForStruct(16, 4);
        Assert.False(structs.Handle.IsInvalid);
        // A struct size of 0 is refused.
        using var refused = Functions.VecDequeNewForStruct(0, 4);
        // A refused deque still returns a wrapper, but its handle is invalid.
        Assert.True(refused.Handle.IsInvalid);
    }

    [Fact]
    public void PresetAppDirIsSetOnce()
    {
        var dir = Path.Combine(Path.GetTempPath(), "test-presets");
        // The app dir can be set only once per process. A second call returns false and leaves the
        // first value in place.
        Assert.True(Functions.PresetSetAppDir(dir));
        Assert.Equal(dir, Functions.PresetGetAppDir());
        Assert.False(Functions.PresetSetAppDir("/somewhere/else"));
        Assert.Equal(dir, Functions.PresetGetAppDir());
    }

    [Fact]
    public void ProtectionAndTracingAnswerWhenNothingIsAvailable()
    {
        // These are two protection system ids. With no decryptor available for either, both
        // selection and filtering return null.
        var systems = new[] { "9a04f079-9840-4286-ab92-e65be0885f95", "edef8ba9-79d6-4ace-a3c8-27dcd51d21ed" };
        Assert.Null(Functions.ProtectionSelectSystem(systems));
        Assert.Null(Functions.ProtectionFilterSystemsByAvailableDecryptors(systems));
        // No tracer is active, so the list is empty.
        Assert.Equal(0u, Functions.TracingGetActiveTracers().Length());
    }
}
