namespace Gst.Internal {

	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Maps the library name "Gst" of the native imports of this assembly to GStreamer's core
	/// library file on the running platform.
	/// </summary>
	internal static class ImportResolver {
		private const string Library = "Gst";

		private const string WindowsLibraryName = "gstreamer-1.0-0.dll";
		private const string LinuxLibraryName = "libgstreamer-1.0.so.0";
		private const string OsxLibraryName = "libgstreamer-1.0.0.dylib";

		/// <summary>
		/// Loads GStreamer's file for the library name "Gst". Returns <see cref="IntPtr.Zero"/> for
		/// any other name, on an unknown platform, or when the file can't be loaded, so that the
		/// runtime's default resolution takes over.
		/// </summary>
		public static nint Resolve(string libraryName, Assembly assembly, DllImportSearchPath? searchPath) {
			if (libraryName != Library)
				return IntPtr.Zero;

			var fileName = GetOsDependentLibraryName();
			if (fileName is null)
				return IntPtr.Zero;

			NativeLibrary.TryLoad(fileName, assembly, searchPath, out var handle);
			return handle;
		}

		private static string? GetOsDependentLibraryName() {
			if (OperatingSystem.IsWindows())
				return WindowsLibraryName;

			if (OperatingSystem.IsMacOS())
				return OsxLibraryName;

			if (OperatingSystem.IsLinux())
				return LinuxLibraryName;

			return null;
		}
	}
}
