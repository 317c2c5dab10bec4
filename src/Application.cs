/*
 * Init sets up Module, then calls the internal Init with zero arguments and an empty array.
 */
namespace Gst;

public class Application
{
    public Application()
    {
    }
    public static void Init()
    {
        Module.Initialize();
        int argc = 0;
        Internal.Functions.Init(ref argc, new string[]{ });
    }
}
