using Xunit;

/// <summary>
/// The rules of the program's own helper classes: key=value reading.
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
}
