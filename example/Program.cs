// The library's example: starts GStreamer as a program would, with the native stand-in of
// stubs/gst, and shows a pipeline, two linked pads and a structure parsed from the command line.
using System.Runtime.InteropServices;

var standInDir = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "stubs", "gst", "build");
var standIn = NativeLibrary.Load(Path.GetFullPath(Path.Combine(standInDir, "libgst-standin.so")));
Gst.Module.SetCustomDllImportResolver((name, _, _) => name == "Gst" ? standIn : IntPtr.Zero);
Gst.Application.Init();

Console.WriteLine($"GStreamer version: {Gst.Functions.VersionString()}");

var pipeline = (Gst.Bin)Gst.Functions.ParseLaunch("fakesrc num-buffers=3 ! fakesink");
Console.WriteLine(Gst.Functions.DebugBinToDotData(pipeline, Gst.DebugGraphDetails.All));

var src = Gst.Pad.New("src", Gst.PadDirection.Src);
var sink = Gst.Pad.New("sink", Gst.PadDirection.Sink);
Console.WriteLine($"Linking {src.Name} to {sink.Name}: {Gst.Pad.LinkGetName(src.Link(sink))}");

var text = args.Length > 0 ? args[0] : "video, width=(int)640, framerate=(fraction)30/1, name=(string)cam";
var structure = Gst.Structure.NewFromString(text);
if (structure is null)
{
    Console.WriteLine($"Not a structure: {text}");
    return 1;
}
Console.WriteLine($"Structure {structure.GetName()}:");
for (uint i = 0; i < structure.NFields(); i++)
{
    var field = structure.NthFieldName(i);
    Console.WriteLine($"  {field} = {Gst.Functions.ValueSerialize(structure.GetValue(field))}");
}
return 0;
