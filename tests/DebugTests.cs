/*
 * Tests debug logging through a category the test registers itself. It covers log functions,
 * thresholds set by name, pattern and string, the ring-buffer logger, level names, printed objects
 * and segments, colour modes and stack traces. Log functions and thresholds are process-wide, so
 * every log function here filters on the testcat name to ignore messages from other categories.
 */
using System.Runtime.InteropServices;

namespace Gst.Tests;

// Debug logging, in a category of the test's own (made as GST_DEBUG_CATEGORY_INIT does).
public class DebugTests
{
    public DebugTests() => GstFixture.Init();

    /// <summary>
    /// This is the underscore-prefixed constructor that GST_DEBUG_CATEGORY_INIT calls; it returns
    /// the native category pointer wrapped below.
    /// </summary>
    [DllImport("libgstreamer-1.0.so.0")]
    private static extern IntPtr _gst_debug_category_new(string name, uint color, string description);

    // Registered categories live as long as the process.
    private static DebugCategory? category;
    /// <summary>
    /// The category is created lazily once and kept in a static, so every test in the class shares
    /// the same native category.
    /// </summary>
    private static DebugCategory Category => category ??= new DebugCategory(
        new Internal.DebugCategoryOwnedHandle(_gst_debug_category_new("testcat", 0, "test category")));

    private static void Log(DebugLevel level, string text)
        => Functions.DebugLogLiteral(Category, level, "DebugTests.cs", "Log", 42, null!, text);

    [Fact]
    public void LogFunctionGetsMessagesAtTheThresholdUntilRemoved()
    {
        var seen = new List<(string Category, DebugLevel Level, string File, int Line, string Text)>();
        // The callback can run on other threads for other categories, so it filters by name and
        // locks the list before adding.
        LogFunction func = (cat, level, file, function, line, _, message) =>
        {
            if (cat.GetName() == "testcat")
                lock (seen) seen.Add((cat.GetName(), level, file, line, message.Get()));
        };
        Functions.DebugSetThresholdForName("testcat", DebugLevel.Info);
        Functions.DebugAddLogFunction(func);
        Log(DebugLevel.Warning, "kept");
        Log(DebugLevel.Debug, "dropped");
        // Removal returns how many registrations matched: one now, and zero on the second attempt
        // after the function is gone.
        Assert.Equal(1u, Functions.DebugRemoveLogFunction(func));
        Log(DebugLevel.Warning, "after removal");
        Functions.DebugUnsetThresholdForName("testcat");
        // Only the warning is recorded. The debug message is below the info threshold, and the
        // last message was logged after removal.
        Assert.Equal(new[] { ("testcat", DebugLevel.Warning, "DebugTests.cs", 42, "kept") }, seen);
        Assert.Equal(0u, Functions.DebugRemoveLogFunction(func));
    }

    [Fact]
    public void ThresholdsFromNamesAndStrings()
    {
        // With false, existing thresholds are not reset before the string is applied.
        Functions.DebugSetThresholdFromString("testcat:LOG", false);
        Assert.Equal(DebugLevel.Log, Category.GetThreshold());
        Functions.DebugSetThresholdFromString("nosuchcat:2,testcat:3", false);
        Assert.Equal(DebugLevel.Fixme, Category.GetThreshold());
        // A glob pattern that matches testcat overrides the level set from the string.
        Functions.DebugSetThresholdForName("testc*", DebugLevel.Error);
        Assert.Equal(DebugLevel.Error, Category.GetThreshold());
        // Unsetting a name drops its pattern only: the one set from the string applies again.
        Functions.DebugUnsetThresholdForName("testc*");
        Assert.Equal(DebugLevel.Fixme, Category.GetThreshold());
        Functions.DebugUnsetThresholdForName("testcat");
        // Once the exact name is unset too, the category falls back to the default threshold.
        Assert.Equal(Functions.DebugGetDefaultThreshold(), Category.GetThreshold());
    }

    [Fact]
    public void RingBufferLoggerKeepsTheLoggedLines()
    {
        Functions.DebugSetThresholdForName("testcat", DebugLevel.Warning);
        // Keeps up to 64 KiB of log text per thread and drops threads that stay idle for 60 s.
        Functions.DebugAddRingBufferLogger(64 * 1024, 60);
        Log(DebugLevel.Error, "into the ring");
        Log(DebugLevel.Info, "not into the ring");
        // The logs come back as one string per thread, joined here before matching.
        var logs = string.Concat(Functions.DebugRingBufferLoggerGetLogs());
        Functions.DebugRemoveRingBufferLogger();
        Functions.DebugUnsetThresholdForName("testcat");
        // Only the error passes the warning threshold, so it alone reaches the ring.
        Assert.Matches("ERROR +testcat DebugTests.cs:42:Log: into the ring", logs);
        Assert.DoesNotContain("not into the ring", logs);
    }

    [Fact]
    public void LevelNamesAndPrintedObjects()
    {
        // None and an unknown level both map to an empty name, so the joined string starts and
        // ends with a bar. The other names are padded to seven characters.
        Assert.Equal("|ERROR  |WARN   |MEMDUMP|", string.Join("|", new[] { DebugLevel.None, DebugLevel.Error, DebugLevel.Warning, DebugLevel.Memdump, (DebugLevel) 42 }.Select(l => Functions.DebugLevelGetName(l))));

        var element = Functions.ParseLaunch("fakesink name=printed");
        // An element's printed form includes its name. A null pointer and a null segment both
        // print as (NULL).
        Assert.Contains("printed", Functions.DebugPrintObject(element.Handle.DangerousGetHandle()));
        Assert.Equal("(NULL)", Functions.DebugPrintObject(IntPtr.Zero));
        var segment = Segment.New();
        // A segment initialised to the time format prints its start as a clock time.
        segment.Init(Format.Time);
        Assert.StartsWith("time segment start=0:00:00.000000000", Functions.DebugPrintSegment(segment));
        Assert.Equal("(NULL)", Functions.DebugPrintSegment(null!));
    }

    [Fact]
    public void LineOfAMessageAboutAnObjectColoursAndStackTrace()
    {
        var element = Functions.ParseLaunch("fakesink name=about");
        (GObject.Object? Object, string Line) seen = default;
        LogFunction func = (cat, level, file, function, line, obj, message) =>
        {
            if (cat.GetName() != "testcat")
                return;
            // DebugLogGetLine formats the message the way the default handler would, so its text
            // can be matched below.
            seen = (obj, Functions.DebugLogGetLine(cat, level, file, function, line, obj, message));
            Functions.DebugLogDefault(cat, level, file, function, line, obj, message, IntPtr.Zero); // to stderr
        };
        Functions.DebugSetThresholdForName("testcat", DebugLevel.Info);
        Functions.DebugAddLogFunction(func);
        // Logging with the element as the object puts its name in angle brackets in the formatted
        // line.
        Functions.DebugLogLiteral(Category, DebugLevel.Info, "file.c", "fn", 7, element, "about it");
        Functions.DebugRemoveLogFunction(func);
        Functions.DebugUnsetThresholdForName("testcat");
        Assert.Same(element, seen.Object);
        Assert.Matches(@"INFO +testcat file\.c:7:fn:<about> about it", seen.Line);

        // The colour mode is global, so the current mode is saved here and put back after the
        // checks.
        var mode = Functions.DebugGetColorMode();
        Functions.DebugSetColorModeFromString("off");
        Assert.False(Functions.DebugIsColored());
        Functions.DebugSetColorModeFromString("on");
        Assert.Equal(DebugColorMode.On, Functions.DebugGetColorMode());
        Functions.DebugSetColorMode(mode);
        // Red (1), bold (0x100) and underlined (0x200).
        Assert.Equal("\x1b[00m|\x1b[00;01;04;31m", Functions.DebugConstructTermColor(0) + "|" + Functions.DebugConstructTermColor(1 | 0x0100 | 0x0200));
        Assert.Contains("libgstreamer-1.0.so", Functions.DebugGetStackTrace(StackTraceFlags.None));
    }
}
