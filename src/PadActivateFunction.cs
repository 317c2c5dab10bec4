/*
 * Managed form of the GstPadActivateFunction callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// This function is called when the pad is activated during the element READY to PAUSED state
/// change. By default this function will call the activate function that puts the pad in push
/// mode but elements can override this function to activate the pad in pull mode if they wish.
/// </summary>
public delegate bool PadActivateFunction(Gst.Pad pad, Gst.Object? parent);
