using System;
using System.Collections;
using System.IO;
using Xunit;

/// <summary>
/// The rules of the program's own helper classes: URL and number helpers, key=value reading,
/// the server settings round trip and the remembered password.
/// </summary>
public class OwnClassesTests
{
    [Fact]
    public void RelativeLinksBecomeAbsoluteAgainstThePageAddress()
    {
        Assert.Equal("http://news.example/a/c.html?x=1&y=2",
            StrUtils.ConvertToAbsoluteUrl("http://news.example/a/b/list.html", StrUtils.FormatUrl(" ../c.html?x=1&amp;y=2 ")));
        Assert.Equal("http://other.example/d", StrUtils.ConvertToAbsoluteUrl("http://news.example/a/", "http://other.example/d"));
    }

    [Fact]
    public void GetNumberGivesTheNegatedNumberOfAgeTextsAndGroupMarkers()
    {
        Assert.Equal(-3, StrUtils.getNumber("3天前"));
        Assert.Equal(-12, StrUtils.getNumber("12小时前"));
        Assert.Equal(-4, StrUtils.getNumber("+4"));
        Assert.Equal(-4, StrUtils.getNumber("-4"));
    }

    [Fact]
    public void PropertiesTextReadsTheFirstMatchingKeyOnly()
    {
        string text = "limit=1\r\ntimeout = 5\r\nurl=http://s.example/?q=a=b\r\nlimit=2";
        ReadWriteTxt txt = new ReadWriteTxt();
        Assert.Equal("1", txt.GetPropertiesText(text, "limit"));
        Assert.Equal(" 5", txt.GetPropertiesText(text, "timeout"));
        Assert.Equal("http://s.example/?q=a=b", txt.GetPropertiesText(text, "url"));
        Assert.Equal("", txt.GetPropertiesText(text, "sleep"));
    }

    [Fact]
    public void ServerSettingsSavedThroughRegistrysAreReadBackByOption()
    {
        ServerConn server = new ServerConn();
        server.setServer("db.example");
        server.setUserName("sa");
        server.setPassword("p" + Guid.NewGuid().ToString("N"));
        server.setDatabaseName("fenreza");
        new Registrys().setParameter("software\\fenreza\\NRC\\source\\", server);

        ServerConn read = new Option().getServerSource();
        Assert.Equal("db.example", read.getServer());
        Assert.Equal("sa", read.getUserName());
        Assert.Equal(server.getPassword(), read.getPassword());
        Assert.Equal("fenreza", read.getDatabaseName());
    }

    [Fact]
    public void RememberedPasswordIsSavedEncryptedAndRewrittenWhenItChanges()
    {
        string dir = Path.Combine(Path.GetTempPath(), "nortaza-user-" + Guid.NewGuid().ToString("N"));
        string key = "k3y!2#4$";
        EncryptionDecryption des = new EncryptionDecryption();
        OperateUserInfo info = new OperateUserInfo();
        try
        {
            info.saveUserInfo(false, dir + "\\", "alice", des.Encrypt("old-pwd", key));
            Hashtable ht = info.getUserInfo(dir + "\\");
            Assert.NotEqual("old-pwd", ht["alice"].ToString().Trim());
            Assert.Equal("old-pwd", des.Decrypt(ht["alice"].ToString(), key));

            info.saveUserInfo(false, dir + "\\", "alice", des.Encrypt("new-pwd", key));
            Assert.Equal("new-pwd", des.Decrypt(info.getUserInfo(dir + "\\")["alice"].ToString(), key));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
