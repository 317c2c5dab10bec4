using System.Runtime.InteropServices;
using Gst.Internal;

namespace Gst.Tests;

// Job 21: type finding with the type finders of gstreamer1.0-plugins-base.
public class TypeFindTests
{
    public TypeFindTests() => GstFixture.Init();

    // A GstTypeFind over the given bytes that records what the type finder suggests.
    private sealed class Probe : IDisposable
    {
        private readonly IntPtr bytes;
        private readonly int length;
        private readonly TypeFindData.PeekCallback peek;
        private readonly TypeFindData.SuggestCallback suggest;
        private readonly TypeFindData.GetLengthCallback getLength;
        public readonly TypeFind Find;
        public readonly List<(uint Probability, string Caps)> Suggested = new();

        public Probe(byte[] data)
        {
            length = data.Length;
            bytes = Marshal.AllocHGlobal(length);
            Marshal.Copy(data, 0, bytes, length);
            peek = (_, offset, size) =>
            {
                if (offset < 0) offset += length;
                return offset >= 0 && offset + size <= length ? bytes + (nint) offset : IntPtr.Zero;
            };
            suggest = (_, probability, caps) => Suggested.Add((probability, new Caps(CapsOwnedHandle.FromUnowned(caps)).ToString()));
            getLength = _ => (ulong) length;
            var handle = TypeFindOwnedHandle.Create();
            Marshal.StructureToPtr(new TypeFindData { Peek = peek, Suggest = suggest, Data = bytes, GetLength = getLength }, handle.DangerousGetHandle(), false);
            Find = new TypeFind(handle);
        }

        public void Dispose()
        {
            Find.Dispose();
            Marshal.FreeHGlobal(bytes);
        }
    }

    private static TypeFindFactory[] Factories()
        => TypeFindFactory.GetList().ToArray().Select(p => TypeFindFactory.NewFromPointer(p, false)).ToArray();

    private static byte[] WavHeader()
    {
        var file = Path.Combine(Path.GetTempPath(), $"je-typefind-{Environment.ProcessId}.wav");
        using (var w = new BinaryWriter(File.Create(file)))
        {
            w.Write("RIFF"u8); w.Write(36 + 8); w.Write("WAVE"u8);
            w.Write("fmt "u8); w.Write(16); w.Write((short) 1); w.Write((short) 1); w.Write(8000); w.Write(16000); w.Write((short) 2); w.Write((short) 16);
            w.Write("data"u8); w.Write(8); w.Write(new byte[8]);
        }
        var bytes = File.ReadAllBytes(file);
        File.Delete(file);
        return bytes;
    }

    [Fact]
    public void WavTypeFinderSuggestsWavCaps()
    {
        var wav = Factories().Single(f => f.GetName() == "audio/x-wav");
        Assert.Equal(new[] { "wav" }, wav.GetExtensions());
        Assert.Equal("audio/x-wav", wav.GetCaps().ToString());
        using var probe = new Probe(WavHeader());
        wav.CallFunction(probe.Find);
        Assert.Equal(new[] { (100u, "audio/x-wav") }, probe.Suggested); // GST_TYPE_FIND_MAXIMUM
        // Once its plugin is loaded, the listed factory has its function.
        Assert.True(Factories().Single(f => f.GetName() == "audio/x-wav").HasFunction());
    }

    [Fact]
    public void OtherFindersStayQuietOnAWav()
    {
        var factories = Factories();
        Assert.True(factories.Length > 50);
        var png = factories.Single(f => f.GetName() == "image/png");
        Assert.Equal(new[] { "png" }, png.GetExtensions());
        using var probe = new Probe(WavHeader());
        png.CallFunction(probe.Find);
        using var tooShort = new Probe("RIF"u8.ToArray());
        factories.Single(f => f.GetName() == "audio/x-wav").CallFunction(tooShort.Find);
        Assert.Empty(probe.Suggested);
        Assert.Empty(tooShort.Suggested);
    }

    [Fact]
    public void RegisteredTypeFinderIsListedAndCalled()
    {
        IntPtr seenData = IntPtr.Zero;
        Assert.True(Functions.TypeFindRegister(null!, "je/x-test", 0, find => seenData = Marshal.PtrToStructure<TypeFindData>(find.Handle.DangerousGetHandle()).Data,
            "jet,jt", Functions.CapsFromString("application/x-je-test")));
        var mine = Factories().Single(f => f.GetName() == "je/x-test");
        Assert.Equal(new[] { "jet", "jt" }, mine.GetExtensions());
        Assert.Equal("application/x-je-test", mine.GetCaps().ToString());
        using var probe = new Probe(new byte[4]);
        mine.CallFunction(probe.Find);
        Assert.Equal(Marshal.PtrToStructure<TypeFindData>(probe.Find.Handle.DangerousGetHandle()).Data, seenData);
        Assert.NotEqual(IntPtr.Zero, seenData);
        Assert.True(mine.HasFunction());
        // A finder without a function only stands for its extensions, and calling it does nothing.
        Assert.True(Functions.TypeFindRegister(null!, "je/x-none", 0, null!, "jen", null!));
        var none = Factories().Single(f => f.GetName() == "je/x-none");
        Assert.False(none.HasFunction());
        Assert.Equal(new[] { "jen" }, none.GetExtensions());
        Assert.Null(none.GetCaps());
        none.CallFunction(probe.Find);
        Assert.Empty(probe.Suggested);
    }
}
