/*
 * Declares an empty class with no fields or methods of its own.
 */
namespace Gst.Internal
{
	public class ChildProxyInterface
	{
	}
}
