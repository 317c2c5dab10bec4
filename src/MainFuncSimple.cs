/*
 * Managed form of the GstMainFuncSimple callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// Function that gst_macos_main_simple() runs in a new thread; it returns the program exit
/// code.
/// </summary>
[Version("1.22")]
public delegate int MainFuncSimple();
