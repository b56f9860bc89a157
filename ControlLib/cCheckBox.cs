using System.Drawing;
using System.Windows.Forms;

namespace ControlLib
{
    /// <summary>
    /// cCheckBox
    /// </summary>
    public class cCheckBox : CheckBox
    {
        /// <summary>
        /// 基础颜色
        /// </summary>
        public Color BaseColor { get; set; }
    }
}
