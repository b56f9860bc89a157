// ControlLib's controls on one form: two menu buttons whose LClick writes into the text box,
// a skinned button, a combo box and a check box.
using System;
using System.Drawing;
using System.Windows.Forms;
using ControlLib;

static class Program
{
    [STAThread]
    static void Main()
    {
        Form form = new Form { Text = "ControlLib", ClientSize = new Size(320, 200) };
        cTextbox text = new cTextbox { Location = new Point(10, 110), Width = 300 };
        for (int i = 0; i < 2; i++)
        {
            // MenuButton's colours default to Color.Empty, which draws nothing: the caller sets them.
            MenuButton menu = new MenuButton { MenuText = "菜单" + (i + 1), Location = new Point(10 + i * 100, 10), BgStyle = MenuButtonBgStyle.MouseClick,
                FontColor = Color.Navy, BorderColorA = Color.SteelBlue, BorderColorB = Color.White,
                MBGColorA = Color.White, MBGColorB = Color.LightSkyBlue, DBGColorA = Color.LightSkyBlue, DBGColorB = Color.SteelBlue,
                CBGColorA = Color.White, CBGColorB = Color.LightBlue, CBGColorC = Color.LightSkyBlue, CBGColorD = Color.SteelBlue };
            menu.LClick += (s, e) => text.Text = ((MenuButton)s).MenuText + " clicked";
            form.Controls.Add(menu);
        }
        cButton button = new cButton { Text = "确定", Location = new Point(10, 150) };
        button.Click += (s, e) => text.Text = "";
        cComboBox combo = new cComboBox { Location = new Point(110, 150) };
        combo.Items.AddRange(new object[] { "新闻", "博客" });
        form.Controls.AddRange(new Control[] { text, button, combo, new cCheckBox { Text = "记住", Location = new Point(240, 150) } });
        Application.Run(form);
    }
}
