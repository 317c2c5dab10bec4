namespace Gst {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.InteropServices;
	using TL = Gst.Internal.TypeList;
	using VersionAttribute = GLib.VersionAttribute;

	/// <summary>Class for initializing the module before using it. GirCore handles the initialization of
	/// the module by itself you normal don't need to use this unless you want to set a custom NativeResolver. Use
	/// <see cref="Initialize()"/> before creating your first object or calling your first function.</summary>
	public static class Module
	{
		/// <summary>
		/// Stays false until Initialize has fully run, so a failure part-way lets the next call try
		/// again.
		/// </summary>
		private static bool IsInitialized;
		private static DllImportResolver? CustomDllImportResolver;

		/// <summary>Initializes the module.</summary>
		public static void Initialize()
		{
			if (IsInitialized)
				return;

			// GLib and GObject are initialized first because Gst types depend on them.
			GLib.Module.Initialize();
			GObject.Module.Initialize();

			var assembly = typeof(Gst.Module).Assembly;
			// A custom resolver only takes effect if it was set before this point; otherwise the
			// built-in resolver is used.
			DllImportResolver resolver = CustomDllImportResolver ?? Internal.ImportResolver.Resolve;
			// This applies to native imports of this assembly only.
			NativeLibrary.SetDllImportResolver(assembly, resolver);
			// Types are registered after the resolver is in place, since registration calls into
			// native code.
			Internal.TypeRegistration.RegisterTypes();
			IsInitialized = true;
		}

		/// <summary>Allows you to set a custom resolver for loading native libraries.</summary>
		/// <param name="customDllImportResolver">The custom resolver to set.</param>
		[Experimental("GirCore1009", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1009.html")]
		public static void SetCustomDllImportResolver(DllImportResolver customDllImportResolver)
		{
			// A resolver set later would never be used, because the resolver is already fixed on
			// the assembly.
			if (IsInitialized)
				throw new Exception("Can't set a custom DllImportResolver after initialization is done.");

			CustomDllImportResolver = customDllImportResolver;
		}
	}
}
