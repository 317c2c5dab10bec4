/*
 * Declares an empty class with no members or native bindings.
 */
namespace Gst.Internal {

	public class RegistryPrivate {
	}
}
