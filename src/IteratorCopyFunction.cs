/*
 * Managed form of the GstIteratorCopyFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// This function will be called when creating a copy of @it and should create a copy of all
/// custom iterator fields or increase their reference counts.
/// </summary>
public delegate void IteratorCopyFunction(Gst.Iterator it, Gst.Iterator copy);
