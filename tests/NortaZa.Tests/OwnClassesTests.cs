using System.Net;
using System.Text;
using Xunit;
using static TestHelpers;

/// <summary>
/// The rules of the program's own helper classes: key=value reading, and the crawlers' page client.
/// </summary>
public class OwnClassesTests
{
    [Fact]
    public void PropertiesTextReadsTheFirstMatchingKeyOnly()
    {
        string text = "limit=1\r\ntimeout = 5\r\nurl=http://s.example/?q=a=b\r\nlimit=2\r\n下页=下一页";
        ReadWriteTxt txt = new ReadWriteTxt();
        Assert.Equal("1", txt.GetPropertiesText(text, "limit"));
        Assert.Equal(" 5", txt.GetPropertiesText(text, "timeout"));
        Assert.Equal("http://s.example/?q=a=b", txt.GetPropertiesText(text, "url"));
        Assert.Equal("", txt.GetPropertiesText(text, "sleep"));
        Assert.Equal("下一页", txt.GetPropertiesText(text, "下页"));
    }

    /// <summary>A page is read in the charset its reply names or the page names (GB18030 and ISO-8859-1 hold an 8, and neither is UTF-8).</summary>
    [Fact]
    public void PagesAreReadInTheCharsetTheyDeclare()
    {
        string host;
        HttpListener listener = Serve(c =>
        {
            string charset = c.Request.Url.AbsolutePath.Trim('/');
            byte[] page = Encoding.GetEncoding(charset).GetBytes("<meta content=\"text/html; charset=" + charset + "\"><p>新能源 café</p>");
            c.Response.ContentType = "text/html; charset=" + charset;
            c.Response.OutputStream.Write(page, 0, page.Length);
        }, out host);
        try
        {
            Assert.EndsWith("<p>新能源 café</p>", new Fenreza.Reptile.Web().getSource(host + "GB18030"));
            Assert.EndsWith("<p>??? café</p>", new Fenreza.Reptile.Web().getSource(host + "ISO-8859-1")); // named by the page, not the reply
        }
        finally { listener.Close(); }
    }
}
