/*
 * Checks the URI handler interface of filesrc and filesink elements, each built from a one-element
 * launch line. HandlerOf wraps the element's pointer as a handler without taking ownership. A file
 * URI round-trips through SetUri and GetUri. Other schemes and unparsable text throw GException
 * and leave the URI unset.
 */
namespace Gst.Tests;

// URI handlers, on a filesrc.
public class URIHandlerTests
{
    public URIHandlerTests() => GstFixture.Init();

    private static URIHandler HandlerOf(Element element)
        => URIHandlerHelper.NewFromPointer(element.Handle.DangerousGetHandle(), false);

    [Fact]
    public void FilesrcTakesAFileUri()
    {
        var file = Path.Combine(Path.GetTempPath(), $"test uri {Environment.ProcessId}.txt");
        File.WriteAllText(file, "data");
        try
        {
            var handler = HandlerOf(Functions.ParseLaunch("filesrc"));
            Assert.Equal(new[] { "file" }, handler.GetProtocols());
            Assert.Equal(URIType.Src, handler.GetUriType());
            // System.Uri encodes the spaces in the name as %20, and GetUri must return that exact
            // string.
            var uri = new System.Uri(file).AbsoluteUri;
            Assert.True(handler.SetUri(uri));
            Assert.Equal(uri, handler.GetUri());
        }
        finally
        {
            // The temp file is removed even when an assertion fails.
            File.Delete(file);
        }
    }

    [Fact]
    public void UnsupportedUrisThrowAndUnsetUriIsNull()
    {
        var handler = HandlerOf(Functions.ParseLaunch("filesrc"));
        Assert.Null(handler.GetUri());
        // An unsupported scheme throws, and the message names the scheme.
        var error = Assert.Throws<GLib.GException>(() => handler.SetUri("http://example.com/a.txt"));
        Assert.Contains("http", error.Message);
        Assert.Throws<GLib.GException>(() => handler.SetUri("not a uri"));
        Assert.Null(handler.GetUri());
        Assert.Equal(URIType.Sink, HandlerOf(Functions.ParseLaunch("filesink")).GetUriType());
    }
}
