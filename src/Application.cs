namespace Gst;

public class Application
{
    public Application()
    {
    }
    public static void Init()
    {
        int argc = 0;
        Internal.Functions.Init(ref argc, new string[]{ });
    }
}
