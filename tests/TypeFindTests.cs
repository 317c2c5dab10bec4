/*
 * Runs type finders directly against a hand-built GstTypeFind so their suggestions can be
 * inspected without a pipeline. Probe copies the bytes into unmanaged memory and fills a
 * TypeFindData with peek, suggest and length callbacks over that copy. It then writes the struct
 * into the native type-find memory and records every suggestion as a probability and caps text.
 * Factories lists the registered factories without taking ownership. One test feeds a minimal WAV
 * header to the wav and png finders. The other registers its own finders, with and without a
 * function, and checks their extensions, caps and callback.
 */
using System.Runtime.InteropServices;
using Gst.Internal;

namespace Gst.Tests;

// Type finding with the type finders of gstreamer1.0-plugins-base.
public class TypeFindTests
{
    public TypeFindTests() => GstFixture.Init();

    // A GstTypeFind over the given bytes that records what the type finder suggests.
    private sealed class Probe : IDisposable
    {
        /// <summary>
        /// Unmanaged copy of the content that Peek hands out pointers into; it is freed in Dispose.
        /// </summary>
        private readonly IntPtr bytes;
        private readonly TypeFindData data; // keeps the delegates alive
        public readonly TypeFind Find = new(TypeFindOwnedHandle.Create());
        public readonly List<(uint Probability, string Caps)> Suggested = new();

        public Probe(byte[] content)
        {
            bytes = Marshal.AllocHGlobal(content.Length);
            Marshal.Copy(content, 0, bytes, content.Length);
            // Peek returns a pointer into the copy only when offset through offset + size lies
            // within the content, and zero otherwise. For the 52-byte WAV header, a 4-byte peek at
            // offset 48 succeeds and one at 49 fails. Suggest wraps caps it does not own and
            // stores their text.
            data = new TypeFindData
            {
                Peek = (_, offset, size) => offset >= 0 && offset + size <= content.Length ? bytes + (nint) offset : IntPtr.Zero,
                Suggest = (_, probability, caps) => Suggested.Add((probability, new Caps(CapsOwnedHandle.FromUnowned(caps)).ToString())),
                Data = bytes,
                GetLength = _ => (ulong) content.Length,
            };
            // Passing false means no previous contents at the handle are freed before the struct
            // is written.
            Marshal.StructureToPtr(data, Find.Handle.DangerousGetHandle(), false);
        }

        public void Dispose()
        {
            // The native type-find is disposed before the byte copy it points into is freed.
            Find.Dispose();
            Marshal.FreeHGlobal(bytes);
        }
    }

    /// <summary>
    /// The false flag wraps each listed pointer without taking ownership.
    /// </summary>
    private static TypeFindFactory[] Factories()
        => TypeFindFactory.GetList().ToArray().Select(p => TypeFindFactory.NewFromPointer(p, false)).ToArray();

    // The first bytes of a small WAV file: 8 kHz mono 16-bit, four samples.
    private static byte[] WavHeader()
    {
        var file = Path.GetTempFileName();
        using (var w = new BinaryWriter(File.Create(file)))
        {
            // The RIFF size of 44 is the 52-byte total minus the 8 bytes of RIFF id and size. The
            // fmt chunk is 16 bytes, with format 1 (PCM) and 1 channel.
            w.Write("RIFF"u8); w.Write(44); w.Write("WAVEfmt "u8); w.Write(16); w.Write((short) 1); w.Write((short) 1);
            // The byte rate of 16000 is 8000 samples × 2 bytes, and the block align is 2. The data
            // chunk is 8 zero bytes written as one long.
            w.Write(8000); w.Write(16000); w.Write((short) 2); w.Write((short) 16); w.Write("data"u8); w.Write(8); w.Write(0L);
        }
        var bytes = File.ReadAllBytes(file);
        File.Delete(file);
        return bytes;
    }

    [Fact]
    public void WavTypeFinderSuggestsWavCaps()
    {
        // Single fails unless exactly one factory has this name.
        var wav = Factories().Single(f => f.GetName() == "audio/x-wav");
        Assert.Equal(new[] { "wav" }, wav.GetExtensions());
        Assert.Equal("audio/x-wav", wav.GetCaps().ToString());
        using var probe = new Probe(WavHeader());
        wav.CallFunction(probe.Find);
        Assert.Equal(new[] { (100u, "audio/x-wav") }, probe.Suggested); // GST_TYPE_FIND_MAXIMUM
        // Another format's finder suggests nothing for it.
        Factories().Single(f => f.GetName() == "image/png").CallFunction(probe.Find);
        // The png finder suggests nothing for these bytes, so the list still holds only the wav
        // suggestion.
        Assert.Single(probe.Suggested);
        // Once its plugin is loaded, the listed factory has its function.
        Assert.True(Factories().Single(f => f.GetName() == "audio/x-wav").HasFunction());
    }

    [Fact]
    public void RegisteredTypeFinderIsListedAndCalled()
    {
        IntPtr seenData = IntPtr.Zero;
        // The plugin is null and the rank 0. The callback reads the Data field back from the
        // type-find memory it is handed.
        Assert.True(Functions.TypeFindRegister(null!, "test/x-test", 0, find => seenData = Marshal.PtrToStructure<TypeFindData>(find.Handle.DangerousGetHandle()).Data,
            "tst,ts", Functions.CapsFromString("application/x-test")));
        var mine = Factories().Single(f => f.GetName() == "test/x-test");
        // The extension text is split at commas.
        Assert.Equal(new[] { "tst", "ts" }, mine.GetExtensions());
        Assert.Equal("application/x-test", mine.GetCaps().ToString());
        using var probe = new Probe(new byte[4]);
        mine.CallFunction(probe.Find);
        // The finder saw the probe's own byte pointer, so the factory passed the same type-find
        // through.
        Assert.Equal(Marshal.PtrToStructure<TypeFindData>(probe.Find.Handle.DangerousGetHandle()).Data, seenData);
        Assert.NotEqual(IntPtr.Zero, seenData);
        Assert.True(mine.HasFunction());
        // A finder without a function only stands for its extensions, and calling it does nothing.
        Assert.True(Functions.TypeFindRegister(null!, "test/x-none", 0, null!, "tsn", null!));
        var none = Factories().Single(f => f.GetName() == "test/x-none");
        Assert.False(none.HasFunction());
        Assert.Equal(new[] { "tsn" }, none.GetExtensions());
        Assert.Null(none.GetCaps());
        none.CallFunction(probe.Find);
        // Neither registered finder suggested anything, so the probe's list stays empty.
        Assert.Empty(probe.Suggested);
    }
}
