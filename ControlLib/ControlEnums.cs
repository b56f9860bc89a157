/*
 * Declares three enums: a button's mouse states, which corners of a combo box are rounded, and the
 * background style choices for a menu button.
 */
namespace ControlLib
{
    /// <summary>
    /// 按钮的鼠标状态
    /// </summary>
    internal enum cButtonState
    {
        Normal,
        Hover,
        Pressed
    }

    /// <summary>
    /// 圆角样式
    /// </summary>
    public enum cComboBoxRoundStyle
    {
        None,
        All,
        Left,
        Right,
        Top,
        Bottom,
        BottomLeft,
        BottomRight
    }

    /// <summary>
    /// 菜单按钮的背景样式
    /// </summary>
    public enum MenuButtonBgStyle
    {
        None,
        MouseMove,
        MouseDown,
        MouseClick
    }
}
