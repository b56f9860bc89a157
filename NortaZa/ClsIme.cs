using System.Windows.Forms;

namespace NortaZa
{
    /// <summary>
    /// 输入法
    /// </summary>
    public class ClsIme
    {
        /// <summary>
        /// 打开文本框的输入法
        /// </summary>
        public static void ChangeControlIme(TextBox textBox)
        {
            textBox.ImeMode = ImeMode.On;
        }
    }
}
