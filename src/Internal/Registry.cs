using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Gst.Internal {
    /// <summary>
    /// Raw P/Invoke entry points for the plugin registry; every registry argument is a native
    /// registry pointer.
    /// </summary>
    public class Registry {

	    [DllImport ("Gst", EntryPoint = "gst_registry_get_type")]
	    public static extern nuint GetGType ();

	/// <summary>
	/// Checks if gst_fork() has been in use. If so, GLib, GIO and GStreamer
	/// cannot be used anymore, except in the child process right after a
	/// call to gst_fork().
	/// </summary>
	/// <returns>
	/// <c>True</c> if a call to gst_fork() has been made.
	/// </returns>
	[DllImport ("Gst", EntryPoint = "gst_registry_fork_is_enabled")]
	public static extern bool ForkIsEnabled ();
		
	/// <summary>
	/// Enables/disables the internal tracking of calls to gst_fork().
	/// GStreamer needs to be able to detect whether a process has called gst_fork()
	/// so that helpful error messages can be printed.
	/// </summary>
	/// <param name="enabled">
	/// Whether to set the global fork state as enabled. This should not be used
	/// in most cases, but only if the application really knows what it's doing,
	/// such as disabling the error message in a fork + exec scenario.
	/// </param>
	[DllImport ("Gst", EntryPoint = "gst_registry_fork_set_enabled")]
	public static extern void ForkSetEnabled (bool enabled);
		
	/// <summary>
	/// Retrieves the global registry, scanning the plugin paths if this has not
	/// happened yet.
	/// </summary>
	/// <returns>
	/// the global registry object.
	/// </returns>
	[DllImport ("Gst", EntryPoint = "gst_registry_get")]
	public static extern nint Get ();

	/// <summary>
	/// Returns whether the feature was added to the registry.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_registry_add_feature")]
	public static extern bool AddFeature (nint registry, nint feature);

	[DllImport ("Gst", EntryPoint = "gst_registry_add_plugin")]
	public static extern bool AddPlugin (nint registry, nint plugin);

	/// <summary>
	/// True only if the named feature exists at or above minMajor.minMinor.minMicro.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_registry_check_feature_version")]
	public static extern bool CheckFeatureVersion (nint registry, GLib.Internal.NonNullableUtf8StringHandle featureName, uint minMajor, uint minMinor, uint minMicro);

	/// <summary>
	/// When first is true, only the first match is returned. The delegate must stay alive for the
	/// duration of the call.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_registry_feature_filter")]
	public static extern GLib.Internal.ListOwnedHandle FeatureFilter (nint registry, PluginFeatureFilter filter, bool first, nint userData);

	[DllImport ("Gst", EntryPoint = "gst_registry_find_feature")]
	public static extern nint FindFeature (nint registry, GLib.Internal.NonNullableUtf8StringHandle name, GObject.Type type);

	[DllImport ("Gst", EntryPoint = "gst_registry_find_plugin")]
	public static extern nint FindPlugin (nint registry, GLib.Internal.NonNullableUtf8StringHandle name);

	/// <summary>
	/// Returned lists are owned by the caller and freed through the list handle.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_registry_get_feature_list")]
	public static extern GLib.Internal.ListOwnedHandle GetFeatureList (nint registry, GObject.Type type);

	[DllImport ("Gst", EntryPoint = "gst_registry_get_feature_list_by_plugin")]
	public static extern GLib.Internal.ListOwnedHandle GetFeatureListByPlugin (nint registry, GLib.Internal.NonNullableUtf8StringHandle name);

	/// <summary>
	/// The cookie changes whenever the feature list changes, so a cached list can be checked
	/// against it.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_registry_get_feature_list_cookie")]
	public static extern uint GetFeatureListCookie (nint registry);

	[DllImport ("Gst", EntryPoint = "gst_registry_get_plugin_list")]
	public static extern GLib.Internal.ListOwnedHandle GetPluginList (nint registry);

	/// <summary>
	/// Looks a plugin up by the file it was loaded from.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_registry_lookup")]
	public static extern nint Lookup (nint registry, GLib.Internal.NonNullableUtf8StringHandle filename);

	[DllImport ("Gst", EntryPoint = "gst_registry_lookup_feature")]
	public static extern nint LookupFeature (nint registry, GLib.Internal.NonNullableUtf8StringHandle name);

	/// <summary>
	/// When first is true, only the first plugin that passes the filter is returned.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_registry_plugin_filter")]
	public static extern GLib.Internal.ListOwnedHandle PluginFilter (nint registry, PluginFilter filter, bool first, nint userData);

	[DllImport ("Gst", EntryPoint = "gst_registry_remove_feature")]
	public static extern void RemoveFeature (nint registry, nint feature);

	[DllImport ("Gst", EntryPoint = "gst_registry_remove_plugin")]
	public static extern void RemovePlugin (nint registry, nint plugin);

	/// <summary>
	/// The path is passed as a platform string, not UTF-8, because it is a file system path.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_registry_scan_path")]
	public static extern bool ScanPath (nint registry, GLib.Internal.NonNullablePlatformStringHandle path);

    }
}
