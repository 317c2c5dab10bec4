/*
 * Managed form of the GstMainFunc callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Function that gst_macos_main() runs in a new thread: it takes the program arguments and
/// returns the program exit code.
/// </summary>
[Version("1.22")]
public delegate int MainFunc(string[] argv);
