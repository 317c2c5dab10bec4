/*
 * Checks Gst.Object's parent tree, naming rules and notification paths using bins and pads.
 * Parents are set with SetParent, so only the object-level rules take part. The last test routes
 * GLib's print and printerr handlers to a managed delegate to capture what the default deep-notify
 * and error handlers print. It restores the previous handlers in a finally block.
 */
using System.Runtime.InteropServices;

namespace Gst.Tests;

// Object tree and names.
public class ObjectTests
{
    public ObjectTests() => GstFixture.Init();

    private static Bin NewBin(string name)
    {
        // A bin made with no properties gets a generated name. Renaming it succeeds because it has
        // no parent yet.
        var bin = Bin.NewWithProperties([]);
        Assert.True(bin.SetName(name));
        return bin;
    }

    [Fact]
    public void TreeGivesNamesParentsAndPaths()
    {
        var outer = NewBin("outer");
        var inner = NewBin("inner");
        var pad = Pad.New("src", PadDirection.Src);
        Assert.True(inner.SetParent(outer));
        Assert.True(pad.SetParent(inner));
        Assert.Equal("inner", inner.GetName());
        Assert.Equal("outer", inner.Parent!.Name);
        Assert.Same(inner, pad.GetParent());
        Assert.Same(inner, pad.Parent);
        // The path joins ancestors with "/" and the pad with ".", each part written as type:name.
        Assert.Equal("/GstBin:outer/GstBin:inner.GstPad:src", pad.GetPathString());
        Assert.True(pad.HasAsAncestor(outer));
        // HasAncestor and HasAsAncestor give the same answer here.
        Assert.True(pad.HasAncestor(inner));
        Assert.True(pad.HasAsParent(inner));
        Assert.False(pad.HasAsParent(outer));
        // Ancestry runs one way only: a parent is never a descendant of its child.
        Assert.False(outer.HasAsAncestor(pad));
    }

    [Fact]
    public void NamesAndParentsRefuseWhatGStreamerRefuses()
    {
        var outer = NewBin("outer");
        var child = NewBin("child");
        // An object cannot be its own parent.
        Assert.False(child.SetParent(child));
        Assert.True(child.SetParent(outer));
        // Once parented, a second SetParent fails, and so does renaming.
        Assert.False(child.SetParent(NewBin("other")));
        Assert.False(child.SetName("renamed"));
        Assert.Equal("child", child.GetName());
        // Unparent clears the parent, after which the Name setter works again.
        child.Unparent();
        Assert.Null(child.GetParent());
        Assert.Null(child.Parent);
        Assert.False(child.HasAsAncestor(outer));
        child.Name = "renamed";
        Assert.Equal("renamed", child.GetName());
        // A null name makes GStreamer generate one from the type, here beginning with "bin".
        Assert.True(child.SetName(null));
        Assert.StartsWith("bin", child.GetName());
        // With no control binding on the property, GetValue returns null.
        Assert.Null(child.GetValue("message-forward", 0));

        // CheckUniqueness returns true only when no feature in the list has that name, and
        // coreelements has a fakesrc feature.
        var features = Registry.Get().GetFeatureListByPlugin("coreelements");
        Assert.False(Gst.Object.CheckUniqueness(features, "fakesrc"));
        Assert.True(Gst.Object.CheckUniqueness(features, "no-such-feature"));
    }

    [Fact]
    public void DeepNotifyReachesAncestorsAndDefaultHandlersPrint()
    {
        var outer = NewBin("outer");
        var child = NewBin("child");
        Assert.True(child.SetParent(outer));
        var seen = new List<(Gst.Object Source, GObject.ParamSpec Prop)>();
        // Setting a property on the child raises deep-notify on its ancestor outer, carrying the
        // child and the ParamSpec.
        outer.OnDeepNotify += (_, a) => seen.Add((a.PropObject, a.Prop));
        using (var on = new GObject.Value(true))
            child.SetProperty("message-forward", on);
        Assert.Single(seen);
        Assert.Same(child, seen[0].Source);
        Assert.Equal("message-forward", seen[0].Prop.Name);

        var printed = new List<string>();
        // The delegate is held in a local and kept alive to the end so the native handlers never
        // call a collected delegate.
        PrintFunc print = text => printed.Add(text);
        // Print and printerr both feed one list, so the count covers every line either handler
        // writes.
        var oldPrint = g_set_print_handler(print);
        var oldPrintErr = g_set_printerr_handler(print);
        try
        {
            // With no exclusion the change is printed. The second call excludes message-forward
            // and prints nothing, which leaves 3 lines in all.
            Gst.Object.DefaultDeepNotify(outer, child, seen[0].Prop, null);
            Gst.Object.DefaultDeepNotify(outer, child, seen[0].Prop, ["message-forward"]);
            // The default error handler writes the error message and the debug text as two
            // separate prints.
            child.DefaultError(new GLib.Error(GLib.Quark.FromString("test-domain"), 3, "broken input"), "more detail");
        }
        finally
        {
            // The saved handlers are restored through the IntPtr overloads, so the previous native
            // function pointers are passed back as they were.
            g_set_print_handler(oldPrint);
            g_set_printerr_handler(oldPrintErr);
        }
        Assert.Equal(3, printed.Count);
        Assert.Equal("/GstBin:outer/GstBin:child: message-forward = true\n", printed[0]);
        Assert.Contains("broken input", printed[1]);
        Assert.Contains("more detail", printed[2]);
        GC.KeepAlive(print);
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private delegate void PrintFunc([MarshalAs(UnmanagedType.LPUTF8Str)] string text);

    [DllImport("libglib-2.0.so.0")]
    private static extern IntPtr g_set_print_handler(PrintFunc func);

    [DllImport("libglib-2.0.so.0")]
    private static extern IntPtr g_set_printerr_handler(PrintFunc func);

    /// <summary>
    /// These overloads take raw pointers so that a saved handler can be restored, including a null
    /// one.
    /// </summary>
    [DllImport("libglib-2.0.so.0", EntryPoint = "g_set_print_handler")]
    private static extern IntPtr g_set_print_handler(IntPtr func);

    [DllImport("libglib-2.0.so.0", EntryPoint = "g_set_printerr_handler")]
    private static extern IntPtr g_set_printerr_handler(IntPtr func);
}
