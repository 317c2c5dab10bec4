/*
 * Managed form of the GstPluginFeatureFilter callback. Its adapters in Gst.Internal turn the native
 * arguments into these managed ones; the native user data pointer is not passed on.
 */
namespace Gst;

/// <summary>
/// A function that can be used with e.g. gst_registry_feature_filter() to get a list of
/// pluginfeature that match certain criteria.
/// </summary>
public delegate bool PluginFeatureFilter(Gst.PluginFeature feature);
