/*
 * Unit tests for three ControlLib helpers: cButton.ToColor turning a six-digit hex string into a
 * colour, a MenuButton with no icon painting to a bitmap, and
 * cComboBoxGraphicsPathHelper.CreatePath rounding only the corners its style names.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using ControlLib;
using Xunit;

public class ControlLibTests
{
    [Fact]
    public void ButtonParsesSkinHexColours()
    {
        // The bytes 0x21, 0x5F, 0xA4 are the pairs of "215FA4" read as red, green, blue. ToArgb
        // also compares alpha, so ToColor must give an opaque colour.
        Assert.Equal(Color.FromArgb(0x21, 0x5F, 0xA4).ToArgb(), new cButton().ToColor("215FA4").ToArgb());
    }

    /// <summary>A MenuButton whose icon is cleared paints its caption alone.</summary>
    [Fact]
    public void MenuButtonWithoutIconPaints()
    {
        using (MenuButton button = new MenuButton { MenuIcon = null, BgStyle = MenuButtonBgStyle.MouseMove, MenuText = "菜单" })
        using (Bitmap bitmap = new Bitmap(button.Width, button.Height))
        {
            // There is no assertion: the test passes if painting completes without throwing.
            button.DrawToBitmap(bitmap, button.ClientRectangle);
        }
    }

    [Fact]
    public void PathHelperRoundsOnlyTheCornersOfItsStyle()
    {
        Rectangle rect = new Rectangle(0, 0, 40, 20);
        using (GraphicsPath none = cComboBoxGraphicsPathHelper.CreatePath(rect, 10, cComboBoxRoundStyle.None, false))
        using (GraphicsPath all = cComboBoxGraphicsPathHelper.CreatePath(rect, 10, cComboBoxRoundStyle.All, false))
        using (GraphicsPath left = cComboBoxGraphicsPathHelper.CreatePath(rect, 10, cComboBoxRoundStyle.Left, false))
        {
            // With radius 10, a rounded top-left corner cuts (0,0) out of the path. Left rounds
            // that corner but keeps the top-right pixel (39,0).
            Assert.True(none.IsVisible(0, 0));
            Assert.False(all.IsVisible(0, 0));
            Assert.False(left.IsVisible(0, 0));
            Assert.True(left.IsVisible(39, 0));
        }
    }
}
