/*
 * Drives the login window through reflection against the shared server fixture. Each check builds
 * a Login, runs its LoadThread and then types a name and password into its private controls. It
 * then calls LoginSubmit and reads back the messages shown, DialogResult, userID and the user it
 * filled in. xUnit runs the constructor before every test, so the registry flags start cleared
 * each time.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NortaZa;
using Xunit;
using static TestHelpers;

/// <summary>
/// The login window against the server stand-in, as Program.Main shows it.
/// </summary>
[Collection("server")]
public class LoginTests
{
    public LoginTests(ServerFixture server)
    {
        // Cleared so that settings stored by an earlier test, such as the login remembered below,
        // do not carry into the next one.
        StrUtils.setPropertiesReg(CommonData.strReg, "isAutoLogin", "False");
        StrUtils.setPropertiesReg(CommonData.strReg, "isRemPwd", "False");
        CommonData.bLoadComplete = true; // the splash after a login closes at once
    }

    /// <summary>A Login as it loads, with name and password typed in; returns the messages LoginSubmit shows.</summary>
    private static System.Collections.Generic.List<string> Submit(Login login, string name, string pwd, bool remember)
    {
        // LoadThread runs before the typing, so anything it fills in from stored settings is
        // overwritten by the values set here.
        Call(login, "LoadThread");
        ((Control)Field(login, "cmbUserName")).Text = name;
        ((Control)Field(login, "txtPwd")).Text = pwd;
        ((CheckBox)Field(login, "cbRemberPwd")).Checked = remember;
        return ClosingDialogs(() => Call(login, "LoginSubmit"));
    }

    [Fact]
    public void RightAccountLogsInAndWrongOnesAreRefusedWithTheServersMessage()
    {
        Login login = new Login();
        Assert.Empty(Submit(login, "demo", "demo123", false));
        Assert.Equal(DialogResult.OK, login.DialogResult);
        Assert.Equal(1, login.userID);
        Assert.Equal("0", ((sUser)login.user).mtype);

        // A new Login is built for each attempt, because the first one already closed with OK.
        login = new Login();
        Assert.Equal(new[] { "用户名或者密码错误!" }, Submit(login, "demo", "wrong", false));
        // A refused login leaves the user's logstate at "-2" and userID at -1.
        Assert.Equal("-2", ((sUser)login.user).logstate);
        Assert.Equal(-1, login.userID);
        Assert.Equal(new[] { "该账户尚未激活!请登录注册邮箱激活!" }, Submit(new Login(), "pending", "pending123", false));
        Assert.Equal(new[] { "请输入用户名！" }, Submit(new Login(), "", "demo123", false));
    }

    [Fact]
    public void RememberedPasswordIsFilledInOnTheNextStart()
    {
        // Remember is ticked, so this successful login stores the pair that the next Login reads
        // back.
        Assert.Empty(Submit(new Login(), "demo", "demo123", true));
        Login next = new Login();
        // Only LoadThread runs here, with no submit, so the two fields can only come from the
        // stored settings.
        Call(next, "LoadThread");
        Assert.Equal("demo", ((Control)Field(next, "cmbUserName")).Text);
        Assert.Equal("demo123", ((Control)Field(next, "txtPwd")).Text);
    }
}
