using System.Runtime.CompilerServices;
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

    public static readonly string StandInDir = StandInDirBesideSources();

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
            g_log_set_handler("GStreamer", LogLevelCritical, CountCritical, IntPtr.Zero);
            Started = true;
        }
    }

    // stubs/gst/build of this checkout, wherever the tests were built to.
    private static string StandInDirBesideSources([CallerFilePath] string thisFile = "")
        => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(thisFile)!, "..", "stubs", "gst", "build"));

    // Counts the GStreamer criticals that this thread logs while the action runs.
    public static int CriticalsDuring(Action action)
    {
        var before = criticals;
        action();
        return criticals - before;
    }

    private const int LogLevelCritical = 1 << 3;
    private delegate void LogFunc(IntPtr domain, int level, IntPtr message, IntPtr data);
    [ThreadStatic] private static int criticals;
    private static readonly LogFunc CountCritical = (domain, level, message, data) =>
    {
        criticals++;
        g_log_default_handler(domain, level, message, data);
    };

    [DllImport("libglib-2.0.so.0")]
    private static extern uint g_log_set_handler(string domain, int levels, LogFunc func, IntPtr data);

    [DllImport("libglib-2.0.so.0")]
    private static extern void g_log_default_handler(IntPtr domain, int level, IntPtr message, IntPtr data);

    [DllImport("libc")]
    private static extern int setenv(string name, string value, int overwrite);
}
