/*
 * Builds a closed GraphicsPath for a rectangle, rounding the corners named by cComboBoxRoundStyle
 * and leaving the rest square. Each rounded corner is a 90-degree arc whose bounding box is radius
 * by radius. Straight sides come from GraphicsPath joining each segment's end to the next
 * segment's start, and CloseFigure adds the last side. The caller owns the returned path and
 * disposes it, as cButton does with using blocks.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
namespace ControlLib
{
    /// <summary>
    /// GraphicsPath输入类
    /// </summary>
    public static class cComboBoxGraphicsPathHelper
    {
        /// <summary>
        /// 获取GraphicsPath
        /// </summary>
        /// <param name="rect">用于创建的矩形</param>
        /// <param name="radius">圆角半径</param>
        /// <param name="style">圆角样式</param>
        /// <param name="correction">是否需要修正图形样式</param>
        /// <returns></returns>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, cComboBoxRoundStyle style, bool correction)
        {
            GraphicsPath path = new GraphicsPath();
            // With correction set, the right and bottom coordinates move in by one pixel; the top
            // and left edges never move.
            int offset = correction ? 1 : 0;
            switch (style)
            {
                case cComboBoxRoundStyle.None:
                    path.AddRectangle(rect);
                    break;
                case cComboBoxRoundStyle.All:
                    // Arcs are added clockwise: top-left from 180°, top-right from 270°,
                    // bottom-right from 0° and bottom-left from 90°, each sweeping 90°. With
                    // radius 5, each curve fits a 5x5 box, so it meets the straight edges 2.5
                    // pixels in from the corner.
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - offset, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - offset, rect.Bottom - radius - offset, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - offset, radius, radius, 90, 90);
                    break;
                case cComboBoxRoundStyle.Left:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    // The right side is a straight line at the right edge; the automatic joins to
                    // the two left arcs supply the top and bottom edges.
                    path.AddLine(rect.Right - offset, rect.Y, rect.Right - offset, rect.Bottom - offset);
                    path.AddArc(rect.X, rect.Bottom - radius - offset, radius, radius, 90, 90);
                    break;
                case cComboBoxRoundStyle.Right:
                    path.AddArc(rect.Right - radius - offset, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - offset, rect.Bottom - radius - offset, radius, radius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - offset, rect.X, rect.Y);
                    break;
                case cComboBoxRoundStyle.Top:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - offset, rect.Y, radius, radius, 270, 90);
                    path.AddLine(rect.Right - offset, rect.Bottom - offset, rect.X, rect.Bottom - offset);
                    break;
                case cComboBoxRoundStyle.Bottom:
                    path.AddArc(rect.Right - radius - offset, rect.Bottom - radius - offset, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - offset, radius, radius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - offset, rect.Y);
                    break;
                case cComboBoxRoundStyle.BottomLeft:
                    // This style has a single arc. The two explicit lines give the top and right
                    // sides, and CloseFigure joins the bottom of the right side back to the arc's
                    // start along the bottom edge.
                    path.AddArc(rect.X, rect.Bottom - radius - offset, radius, radius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - offset, rect.Y);
                    path.AddLine(rect.Right - offset, rect.Y, rect.Right - offset, rect.Bottom - offset);
                    break;
                case cComboBoxRoundStyle.BottomRight:
                    path.AddArc(rect.Right - radius - offset, rect.Bottom - radius - offset, radius, radius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - offset, rect.X, rect.Y);
                    path.AddLine(rect.X, rect.Y, rect.Right - offset, rect.Y);
                    break;
            }
            path.CloseFigure();
            return path;
        }
    }
}
