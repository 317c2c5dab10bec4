/*
 * Exercises the Uri type: parsing into parts, editing each part and printing, joining relative
 * references onto a base, normalization, ordered query output and the string helpers in Functions.
 * Most assertions compare the printed URI. They therefore depend on the order in which ToString
 * emits the parts and on its percent and plus encoding.
 */
namespace Gst.Tests;

// Parse, edit and print URIs.
public class UriTests
{
    public UriTests() => GstFixture.Init();

    [Fact]
    public void FromStringReadsEachPartAndEditsChangeToString()
    {
        // Query values come back percent-decoded, so %20 reads as a space.
        var uri = Uri.FromString("http://user:pw@example.com:8080/a/b?x=1&y=two%20words#frag")!;
        Assert.Equal("http", uri.GetScheme());
        Assert.Equal("user:pw", uri.GetUserinfo());
        Assert.Equal("example.com", uri.GetHost());
        Assert.Equal(8080u, uri.GetPort());
        Assert.Equal("/a/b", uri.GetPath());
        Assert.Equal("two words", uri.GetQueryValue("y"));
        Assert.Equal("frag", uri.GetFragment());

        // Each setter returns true on success, and && stops at the first failure, which the
        // assertion then catches.
        Assert.True(uri.SetScheme("https") && uri.SetHost("other.org") && uri.SetPort(9090));
        // Setting the fragment to null removes it, so the printed URI ends at the query.
        Assert.True(uri.SetUserinfo("bob") && uri.SetPathString("/p/q") && uri.SetFragment(null));
        // After y is removed only x remains, and its value is replaced with 2.
        Assert.True(uri.RemoveQueryKey("y") && uri.SetQueryValue("x", "2"));
        Assert.Equal("https://bob@other.org:9090/p/q?x=2", uri.ToString());
        // the query table of another URI replaces this one's
        Assert.True(uri.SetQueryTable(Uri.FromString("http://h/?k=v")!.GetQueryTable()));
        Assert.Equal("https://bob@other.org:9090/p/q?k=v", uri.ToString());
    }

    [Fact]
    public void JoinAndNormalizeFollowRfc3986()
    {
        var baseUri = Uri.FromString("http://example.com/a/b/c/d;p?q")!;
        // The base path /a/b/c/d;p loses its last segment, giving /a/b/c/. Then .. climbs to /a/b/
        // before g is appended.
        Assert.Equal("http://example.com/a/b/g", baseUri.Join(Uri.FromString("../g"))!.ToString());
        Assert.Equal("http://example.com/a/b/c/g?y#s", baseUri.FromStringWithBase("g?y#s")!.ToString());
        // Two .. steps from /a/b/c/ reach /a/, so the result is /a/g.
        Assert.Equal("http://example.com/a/g", Uri.JoinStrings("http://example.com/a/b/c/d;p?q", "../../g"));
        // A reference starting with // keeps only the base scheme and replaces the host and path.
        Assert.Equal("http://other/x", Functions.UriJoinStrings("http://example.com/a", "//other/x"));

        var messy = Uri.FromString("HTTP://www.EXAMPLE.com/a/./b/../c")!;
        Assert.False(messy.IsNormalized());
        // Normalize lowercases the scheme and host and removes dot segments, so /a/./b/../c
        // becomes /a/c.
        Assert.True(messy.Normalize());
        Assert.Equal("http://www.example.com/a/c", messy.ToString());
    }

    [Fact]
    public void ToStringWithKeysKeepsTheKeysAskedForInTheirOrder()
    {
        var uri = Uri.FromString("http://h/p?b=2&a=1&c=x%20y#f")!;
        var keys = GLib.List.FromStrings("c", "missing", "a");
        // Keys come out in the list's order. missing is skipped, b is dropped, and the space
        // prints as +.
        Assert.Equal("c=x+y&a=1", uri.GetQueryStringOrdered(keys));
        Assert.Equal("http://h/p?c=x+y&a=1#f", uri.ToStringWithKeys(keys));
        // without a query there is nothing to order
        Assert.Equal("http://h/p", Uri.FromString("http://h/p")!.ToStringWithKeys(keys));
    }

    [Fact]
    public void InvalidUrisAndTheStringHelpers()
    {
        // An unclosed IPv6 bracket fails to parse.
        Assert.Null(Uri.FromString("http://[::1"));
        Assert.True(Functions.UriIsValid("rtsp://h/s"));
        // A scheme starting with a digit is not valid.
        Assert.False(Functions.UriIsValid("1http:x"));
        // The protocol comes back lowercased, and the location comes back percent-decoded.
        Assert.Equal("rtsp", Functions.UriGetProtocol("RTSP://h:554/s"));
        Assert.Equal("/tmp/a b", Functions.UriGetLocation("file:///tmp/a%20b"));
        Assert.Null(Functions.UriGetProtocol("no-colon"));
        Assert.Null(Functions.UriGetLocation("no-colon"));
        Assert.Equal("file:///tmp/a%20b.txt", Functions.FilenameToUri("/tmp/a b.txt"));
        // A relative file name is resolved against the current directory, matching System.Uri's
        // form of the full path.
        Assert.Equal(new System.Uri(Path.GetFullPath("rel.txt")).AbsoluteUri, Functions.FilenameToUri("rel.txt"));
    }
}
