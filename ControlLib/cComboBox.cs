using System.Windows.Forms;

namespace ControlLib
{
    /// <summary>
    /// cComboBox
    /// </summary>
    public class cComboBox : ComboBox
    {
    }
}
