/*
 * The program's one message box: each button and icon value stands for a MessageBoxButtons or
 * MessageBoxIcon value and is shown through MessageBox.Show. The code spells some of them two ways,
 * Warning and warning, Info and Information, with the same value.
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
