using System.Reflection;
using System.Runtime.InteropServices;

namespace Gst.Tests;

/// <summary>
/// Starts GStreamer once for all tests, as a program would: the native stand-in of stubs/gst
/// (GStreamer 1.24/1.26 entry points over the installed 1.22) is loaded through
/// Module.SetCustomDllImportResolver, and its device provider plugin through GST_PLUGIN_PATH.
/// </summary>
public static class GstFixture
{
    private static readonly object Lock = new();
    private static bool Started;

    public static readonly string StandInDir = FindStandInDir();

    public static void Init()
    {
        lock (Lock)
        {
            if (Started)
                return;
            setenv("GST_PLUGIN_PATH", Path.Combine(StandInDir, "plugins"), 1);
            var standIn = NativeLibrary.Load(Path.Combine(StandInDir, "libgst-standin.so"));
            Module.SetCustomDllImportResolver((name, _, _) => name == "Gst" ? standIn : IntPtr.Zero);
            Application.Init();
            Started = true;
        }
    }

    private static string FindStandInDir()
    {
        for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
        {
            var candidate = Path.Combine(dir.FullName, "stubs", "gst", "build");
            if (File.Exists(Path.Combine(candidate, "libgst-standin.so")))
                return candidate;
        }
        throw new FileNotFoundException("stubs/gst/build/libgst-standin.so was not built");
    }

    [DllImport("libc")]
    private static extern int setenv(string name, string value, int overwrite);
}
