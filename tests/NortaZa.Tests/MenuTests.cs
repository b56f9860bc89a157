using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NortaZa;
using Xunit;
using static TestHelpers;

/// <summary>
/// MrcMain's menus: the online update of the help menu and the pages of the account menu.
/// </summary>
[Collection("server")]
public class MenuTests
{
    public MenuTests(ServerFixture server) { }

    /// <summary>
    /// Only a newer server version asks to update. The update would start StartupPath\LiveUpdate.exe,
    /// but under the test host StartupPath is the SDK's test host folder, so that start is not seen here.
    /// </summary>
    [Theory]
    [InlineData("0.9.0.0", "有最新版本,是否更新?")] // the server's update.xml holds 1.0.0.0
    [InlineData("1.0.0.0", "是最新版本!")]
    public void OnlineUpdateIsOfferedOnlyWhenTheServerHasANewerVersion(string local, string box)
    {
        StrUtils.setPropertiesReg("software\\fenreza\\Nrc\\", "Version", local);
        Assert.EndsWith(box, Assert.Single(ClosingDialogs(() => Call(new MrcMain(), "在线升级ToolStripMenuItem_Click", null, EventArgs.Empty))));
    }

    [Fact]
    public void EachAccountMenuItemOpensItsPageForTheSessionsUser()
    {
        MrcMain main = new MrcMain { user = new sUser { aid = "1", aname = "demo", loginidstring = "t" }, userID = 1 };
        ToolStripItem[] items = ((ContextMenuStrip)Field(main, "cmsUser")).Items.Cast<ToolStripItem>().Take(6).ToArray(); // 微博账户 is no page
        List<string> pages = new List<string>();
        foreach (ToolStripItem item in items)
            Answering(f =>
            {
                ManagerUser m = f as ManagerUser;
                pages.Add(m == null ? f.Text : m.labTitle.Text + " " + ((sUser)m.user).loginidstring);
                f.Close();
            }, item.PerformClick);
        Assert.Equal(items.Select(i => i.Text + " t"), pages);
    }
}
