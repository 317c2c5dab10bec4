/*
 * An empty class that declares no members or bindings.
 */
namespace Gst.Internal {
    public class FormatDefinition {
    }
}
