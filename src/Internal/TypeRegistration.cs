namespace Gst.Internal {

	/// <summary>
	/// Registers the library's wrapper classes with the GObject layer. Called once by
	/// <see cref="Gst.Module.Initialize"/>, after the native resolver is set, because each
	/// registration calls into native code.
	/// </summary>
	internal static class TypeRegistration {
		internal static void RegisterTypes() {
			foreach (var register in TypeList.Registrations)
				register();
		}
	}
}
