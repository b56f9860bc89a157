using System;
using System.Windows.Forms;
using NortaZa;
using Xunit;
using static TestHelpers;

/// <summary>
/// MrcMain's keyword box.
/// </summary>
[Collection("server")]
public class MrcMainTests
{
    private readonly ServerFixture server;

    public MrcMainTests(ServerFixture server) { this.server = server; }

    [Fact]
    public void EnterInTheKeywordBoxOpensTheStockQuoteForACode()
    {
        MrcMain main = new MrcMain();
        main.user = new sUser { aid = "1", aname = "test", mtype = "0", accountstate = "1", loginidstring = "t" };
        main.InitArgs(); // page 1 of tbcSearch makes the hidden btNetSearch the AcceptButton
        main.Show();
        TextBox box = (TextBox)Field(main, "txtKeyWord");
        box.Text = "600036";
        // Enter as the message loop hands it on: the key to the form's dialog keys first, then its character to the box
        Message down = Message.Create(box.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
        Assert.Equal(PreProcessControlState.MessageNeeded, box.PreProcessControlMessage(ref down));
        Call(box, "WndProc", Message.Create(box.Handle, 0x102, (IntPtr)'\r', IntPtr.Zero));
        Assert.False(((Control)Field(main, "splitContainer6")).Visible); // btnStock_Click
        main.Hide();
    }
}
