/*
 * 程序统一的提示框：按钮和图标各自对应 MessageBoxButtons / MessageBoxIcon 的值，经 MessageBox.Show 显示。
 * 代码中 Warning 与 warning、Info 与 Information 两种写法都有，同值。
 */
using System.Windows.Forms;

/// <summary>
/// 提示框
/// </summary>
public class CYMessageBox
{
    public enum CYButtons
    {
        OK = MessageBoxButtons.OK,
        OKCancel = MessageBoxButtons.OKCancel,
        YesNo = MessageBoxButtons.YesNo,
        YesNoCancel = MessageBoxButtons.YesNoCancel
    }

    public enum CYIcon
    {
        Alert = MessageBoxIcon.Exclamation,
        Error = MessageBoxIcon.Error,
        Info = MessageBoxIcon.Information,
        Information = MessageBoxIcon.Information,
        Question = MessageBoxIcon.Question,
        Warning = MessageBoxIcon.Warning,
        warning = MessageBoxIcon.Warning
    }

    public static DialogResult Show(string text, string caption, CYButtons buttons, CYIcon icon)
    {
        return MessageBox.Show(text, caption, (MessageBoxButtons)buttons, (MessageBoxIcon)icon);
    }
}
