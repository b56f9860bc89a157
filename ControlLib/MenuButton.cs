/*
 * Draws a fixed-size 61×53 side-menu button entirely by hand, with a gradient background, a
 * two-pixel border, a centred icon and a caption. OnPaint draws the look chosen by BgStyle. The
 * mouse overrides and the Click handler paint the hover, pressed and clicked looks straight onto a
 * CreateGraphics surface, so those looks last only until the next OnPaint. Two flags carry state
 * between handlers: MenuButtonM limits the hover paint to once per entry, and MenuButtonCk keeps
 * the clicked look through MouseUp and MouseLeave until a paint with BgStyle None clears it.
 * LClick is raised after the clicked look is drawn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using ControlLib.Properties;

namespace ControlLib
{
    /// <summary>
    /// 侧边菜单按钮
    /// </summary>
    [ToolboxItem(true)]
    [DefaultEvent("Click")]
    [ToolboxItemFilter("System.Windows.Forms")]
    [Description("")]
    [ToolboxBitmap(typeof(MenuButton))]
    public class MenuButton : UserControl
    {

        #region 事件
        /// <summary>
        /// 定义事件委托
        /// </summary>
        public delegate void LOnChick(object sender, EventArgs e);
        /// <summary>
        /// 关联事件
        /// </summary>
        public event LOnChick LClick;
        #endregion
        #region 变量
        /// <summary>
        /// The colour fields back the public colour properties and are read directly by the Draw_
        /// helpers at each paint. Their setters do not invalidate, so a changed colour shows only
        /// at the next paint.
        /// </summary>
        private Color MenuButton_FontColor;
        private Color MenuButton_BorderColorA;
        private Color MenuButton_BorderColorB;
        private Color MenuButton_DBgColorA;
        private Color MenuButton_DBgColorB;
        private Color MenuButton_MBgColorA;
        private Color MenuButton_MBgColorB;
        private Color MenuButton_CBgColorA;
        private Color MenuButton_CBgColorB;
        private Color MenuButton_CBgColorC;
        private Color MenuButton_CBgColorD;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set by the Click handler. While it is true, MouseUp and MouseLeave paint the clicked
        /// look instead of the hover or BgStyle look. Only OnPaint with BgStyle None resets it.
        /// </summary>
        private bool MenuButtonCk = false;
        /// <summary>
        /// True once the hover look has been drawn for the current pass of the pointer, so
        /// OnMouseMove paints only on the first move. OnMouseLeave resets it only when the button
        /// is not clicked.
        /// </summary>
        private bool MenuButtonM = false;
        private string _MenuText = "按钮文字";
        /// <summary>
        /// The icon is drawn at its own pixel size, centred horizontally near the top.
        /// </summary>
        private Image _MenuIcon = Resources.MenuIcon1;
        private MenuButtonBgStyle _BgStyle = MenuButtonBgStyle.None;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the minimum, maximum and current size to the same 61×53, which locks the size. The
        /// drawing offsets (icon at y 4, caption at y 37, the 10-pixel bottom band) are laid out
        /// for that size. Click is wired to MenuButton_Click here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MenuButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.MaximumSize = new System.Drawing.Size(61, 53);
            this.MinimumSize = new System.Drawing.Size(61, 53);
            this.Name = "MenuButton";
            this.Size = new System.Drawing.Size(61, 53);
            this.Click += new System.EventHandler(this.MenuButton_Click);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// 实例对象
        /// </summary>
        public MenuButton()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint routes all drawing through OnPaint. The
            // double-buffer flags draw to an off-screen buffer first so the paint does not
            // flicker, and ResizeRedraw repaints on any size change.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }
        private System.Drawing.Image MenuIcon1 = Resources.MenuIcon1;


        /// <summary>
        /// 设置控件圆角
        /// </summary>
        public void SetWindowRegion()
        {
            GraphicsPath FormPath;
            FormPath = new GraphicsPath();
            // Uses the current size, and OnPaint calls this on every paint, so the region always
            // matches the control. Pixels outside the outline are neither painted nor hit-tested.
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            FormPath = GetRoundedRectPath(rect, 0);
            this.Region = new Region(FormPath);
        }

        /// <summary>
        /// Builds the outline from four arcs on fixed pixel rectangles at the corners. GraphicsPath
        /// joins consecutive arcs with straight lines, so the arcs are added clockwise.
        /// </summary>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            // 左上角  
            arcRect.X = 0;
            arcRect.Y = 0;
            arcRect.Height = 4;
            arcRect.Width = 4;
            // Angles run clockwise from the positive x axis, so a start of 180 with a 90 sweep
            // traces the top-left quarter from the left edge up to the top.
            path.AddArc(arcRect, 180, 90);

            // 右上角  
            arcRect.X = this.Width - 4;
            // A 4×18 rectangle gives a tall, narrow curve down the top-right edge. At width 61 it
            // starts at x 57.
            arcRect.Y = 0;
            arcRect.Height = 18;
            arcRect.Width = 4;
            path.AddArc(arcRect, 270, 90);

            // 右下角  
            arcRect.X = this.Width - 11;
            // At the 61×53 size this 11-pixel square sits at (50, 42), so the lower-right corner
            // is the roundest.
            arcRect.Y = this.Height - 11;
            arcRect.Height = 11;
            arcRect.Width = 11;
            path.AddArc(arcRect, 360, 90);

            // 左下角  
            arcRect.X = 0;
            // A 13×6 rectangle gives a flat, wide curve. At height 53 it starts at y 47.
            arcRect.Y = this.Height - 6;
            arcRect.Height = 6;
            arcRect.Width = 13;
            path.AddArc(arcRect, 90, 90);

            // Draws the closing line from the last arc back to the first so the region is a filled
            // shape.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Builds an "#RRGGBB" string, padding each channel below 16 with a leading zero. For
        /// example, R 10, G 200, B 255 gives "#0AC8FF". Alpha is dropped.
        /// </summary>
        private string ConvertColorFormat(System.Drawing.Color RGBColor)
        {
            return "#" + (RGBColor.R < 16 ? "0" : "") + RGBColor.R.ToString("X") + (RGBColor.G < 16 ? "0" : "") + RGBColor.G.ToString("X") + (RGBColor.B < 16 ? "0" : "") + RGBColor.B.ToString("X");
        }
        /// <summary>
        /// 将 "#FFFFFF"、"#FFF" 形式的颜色字符串或颜色名称转换为 Color 结构。
        /// </summary>
        public Color ToColor(string color)
        {
            // A null argument throws at TrimStart. Lower-casing and removing g–z leaves the
            // characters that may be hex digits, and the remaining length picks the format.
            int r, g, b;
            //初始化一个暂时变量用于存放颜色字符串，避免颜色字符串被参数变更
            string strcolor = color;
            //去掉字符串前方的'#'号
            strcolor = strcolor.TrimStart(new char[] { '#' });
            //去掉颜色字符串中g-z之间的字母
            strcolor = System.Text.RegularExpressions.Regex.Replace(strcolor.ToLower(), "[g-zG-Z]", "");
            //根据颜色字符串的不同长度做分解运算并返回 Color
            switch (strcolor.Length)
            {
                case 3:  //"#AC8" 
                    {
                        // "#AC8" becomes "ac8", and each digit is doubled into a pair, giving 170,
                        // 204, 136. Characters such as punctuation that survive the filter make
                        // Convert.ToInt32 throw FormatException.
                        char[] chrlist = strcolor.ToCharArray();
                        r = Convert.ToInt32(chrlist[0].ToString() + chrlist[0].ToString(), 16);
                        g = Convert.ToInt32(chrlist[1].ToString() + chrlist[1].ToString(), 16);
                        b = Convert.ToInt32(chrlist[2].ToString() + chrlist[2].ToString(), 16);
                        return Color.FromArgb(r, g, b);
                    }
                case 6:  //"#558AC8"
                    {
                        // Each pair is one channel, so "558AC8" gives 85, 138, 200.
                        char[] chrlist = strcolor.ToCharArray();
                        r = Convert.ToInt32(chrlist[0].ToString() + chrlist[1].ToString(), 16);
                        g = Convert.ToInt32(chrlist[2].ToString() + chrlist[3].ToString(), 16);
                        b = Convert.ToInt32(chrlist[4].ToString() + chrlist[5].ToString(), 16);
                        return Color.FromArgb(r, g, b);
                    }
                default: //其它 "DarkBlue"   "Red"
                    {
                        // This branch uses the untouched input as a colour name. "Red" is filtered
                        // to "ed" (length 2) and lands here. Color.FromName does not throw on a
                        // name it does not know; it returns a colour that is not a known colour.
                        return Color.FromName(color);
                    }
            }

        }

        /// <summary>
        /// 按钮的文本
        /// </summary>
        [Category("自定义属性")]
        [Description("按钮文本内容")]
        public string MenuText
        {
            get
            {
                return _MenuText;
            }
            set
            {
                // Invalidates so the new caption is drawn at once.
                _MenuText = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 按钮的文本颜色
        /// </summary>
        [Category("自定义属性")]
        [Description("按钮文本颜色")]
        public Color FontColor
        {
            get
            {
                return MenuButton_FontColor;
            }
            set
            {
                // Unlike MenuText, this setter does not invalidate. The same holds for every
                // colour property below, so a changed colour shows only at the next paint.
                MenuButton_FontColor = value;
            }
        }

        /// <summary>
        /// 按钮的图标
        /// </summary>
        [Category("自定义属性")]
        [Description("图标列表")]
        public Image MenuIcon
        {
            get
            {
                return _MenuIcon;
            }
            set
            {
                _MenuIcon = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 按钮的背景状态
        /// </summary>
        [Category("自定义属性")]
        [DefaultValue(typeof(MenuButtonBgStyle), "1")]
        [Description("按钮背景状态")]
        public MenuButtonBgStyle BgStyle
        {
            get { return _BgStyle; }
            set
            {
                // Repaints only when the value really changes. OnPaint then draws the matching
                // look, and a paint with None also clears the clicked flag.
                if (_BgStyle != value)
                {
                    _BgStyle = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// 按钮的边框颜色
        /// </summary>
        [Category("自定义属性")]
        [Description("按钮边框颜色")]
        public Color BorderColorA
        {
            get
            {
                return MenuButton_BorderColorA;
            }
            set
            {
                MenuButton_BorderColorA = value;
            }
        }
        /// <summary>
        /// 按钮的边框颜色 
        /// </summary>
        [Category("自定义属性")]
        [Description("按钮边框颜色(发光颜色)")]
        public Color BorderColorB
        {
            get
            {
                return MenuButton_BorderColorB;
            }
            set
            {
                MenuButton_BorderColorB = value;
            }
        }
        /// <summary>
        /// 按钮的背景颜色(鼠标悬浮) 
        /// </summary>
        [Category("自定义属性")]
        [Description("背景颜色(鼠标移上)")]
        public Color MBGColorA
        {
            get
            {
                return MenuButton_MBgColorA;
            }
            set
            {
                MenuButton_MBgColorA = value;
            }
        }
        /// <summary>
        /// 按钮的背景颜色(鼠标悬浮) 
        /// </summary>
        [Category("自定义属性")]
        [Description("背景颜色(鼠标移上)")]
        public Color MBGColorB
        {
            get
            {
                return MenuButton_MBgColorB;
            }
            set
            {
                MenuButton_MBgColorB = value;
            }
        }
        /// <summary>
        /// 按钮的背景颜色(鼠标按下) 
        /// </summary>
        [Category("自定义属性")]
        [Description("背景颜色(鼠标按下)")]
        public Color DBGColorA
        {
            get
            {
                return MenuButton_DBgColorA;
            }
            set
            {
                MenuButton_DBgColorA = value;
            }
        }
        /// <summary>
        /// 按钮的背景颜色(鼠标按下) 
        /// </summary>
        [Category("自定义属性")]
        [Description("背景颜色(鼠标按下)")]
        public Color DBGColorB
        {
            get
            {
                return MenuButton_DBgColorB;
            }
            set
            {
                MenuButton_DBgColorB = value;
            }
        }
        /// <summary>
        /// 按钮的背景颜色(鼠标单击) 
        /// </summary>
        [Category("自定义属性")]
        [Description("背景颜色(鼠标单击)")]
        public Color CBGColorA
        {
            get
            {
                return MenuButton_CBgColorA;
            }
            set
            {
                MenuButton_CBgColorA = value;
            }
        }
        /// <summary>
        /// 按钮的背景颜色(鼠标单击) 
        /// </summary>  
        [Category("自定义属性")]
        [Description("背景颜色(鼠标单击)")]
        public Color CBGColorB
        {
            get
            {
                return MenuButton_CBgColorB;
            }
            set
            {
                MenuButton_CBgColorB = value;
            }
        }
        /// <summary>
        /// 按钮的背景颜色(鼠标单击) 
        /// </summary>
        [Category("自定义属性")]
        [Description("背景颜色(鼠标单击)")]
        public Color CBGColorC
        {
            get
            {
                return MenuButton_CBgColorC;
            }
            set
            {
                MenuButton_CBgColorC = value;
            }
        }
        /// <summary>
        /// 按钮的背景颜色(鼠标单击) 
        /// </summary> 
        [Category("自定义属性")]
        [Description("背景颜色(鼠标单击)")]
        public Color CBGColorD
        {
            get
            {
                return MenuButton_CBgColorD;
            }
            set
            {
                MenuButton_CBgColorD = value;
            }
        }

        private void Draw_IconText(Graphics g)
        {
            // Centres the icon horizontally at y 4.
            if (_MenuIcon != null) g.DrawImage(_MenuIcon, (this.Width - _MenuIcon.Width) / 2, 4, _MenuIcon.Width, _MenuIcon.Height);
            // The caption starts 6 pixels left of centre per character. At width 61 the default
            // four-character caption starts at x 30 − 24 = 6.
            g.DrawString(this._MenuText, new Font("宋体", 9f, FontStyle.Regular), new SolidBrush(MenuButton_FontColor), this.Width / 2 - this._MenuText.Length * 6, 37f);
        }
        /// <summary>
        /// Draws a two-pixel frame: BorderColorA on the outermost pixel line of each edge and
        /// BorderColorB just inside it. Then a short BorderColorA diagonal across each corner
        /// follows the clipped outline.
        /// </summary>
        private void Draw_Border(Graphics g)
        {
            Color c = MenuButton_BorderColorA;
            Color c1 = MenuButton_BorderColorB;
            g.DrawLine(new Pen(c), 0, 0, this.Width, 0);
            g.DrawLine(new Pen(c1), 0, 1, this.Width, 1);
            g.DrawLine(new Pen(c), this.Width - 1, 0, this.Width - 1, this.Height);
            g.DrawLine(new Pen(c1), this.Width - 2, 0, this.Width - 2, this.Height);
            g.DrawLine(new Pen(c), 0, this.Height - 1, this.Width, this.Height - 1);
            g.DrawLine(new Pen(c1), 0, this.Height - 2, this.Width, this.Height - 2);
            g.DrawLine(new Pen(c), 0, 0, 0, this.Height);
            g.DrawLine(new Pen(c1), 1, 0, 1, this.Height);

            g.DrawLine(new Pen(c), 0, 2, 2, 0);//左上角边线
            g.DrawLine(new Pen(c), this.Width - 2, 0, this.Width - 1, 2);//右上角边线
            g.DrawLine(new Pen(c), this.Width - 1, this.Height - 3, this.Width - 3, this.Height - 1);//右下角边线
            g.DrawLine(new Pen(c), 0, this.Height - 3, 2, this.Height - 1);//左下角边线
        }
        /// <summary>
        /// Hover look. A top-to-bottom gradient from MBGColorA to MBGColorB fills the whole
        /// control, and then the border goes on top, so the fill must come first.
        /// </summary>
        private void Draw_BGA(Graphics g)
        {
            Color BGColorA = MenuButton_MBgColorA;
            Color BGColorB = MenuButton_MBgColorB;
            LinearGradientBrush mBrush = new LinearGradientBrush(Rectangle.FromLTRB(0, 0, this.Width, this.Height), BGColorA, BGColorB, LinearGradientMode.Vertical);
            g.FillRectangle(mBrush, 0, 0, this.Width, this.Height);
            Draw_Border(g);
        }
        /// <summary>
        /// Pressed look, using DBGColorA to DBGColorB and otherwise drawn the same way as the hover
        /// look.
        /// </summary>
        private void Draw_BGB(Graphics g)
        {
            Color BGColorA = MenuButton_DBgColorA;
            Color BGColorB = MenuButton_DBgColorB;
            LinearGradientBrush mBrush = new LinearGradientBrush(Rectangle.FromLTRB(0, 0, this.Width, this.Height), BGColorA, BGColorB, LinearGradientMode.Vertical);
            g.FillRectangle(mBrush, 0, 0, this.Width, this.Height);
            Draw_Border(g);
        }
        /// <summary>
        /// Clicked look in two bands. CBGColorA to CBGColorB covers all but the bottom 10 pixels (y
        /// 0–42 at height 53), and CBGColorC to CBGColorD covers those last 10 pixels.
        /// </summary>
        private void Draw_BGC(Graphics g)
        {
            Color BGColorA = MenuButton_CBgColorA;
            Color BGColorB = MenuButton_CBgColorB;
            Color BGColorC = MenuButton_CBgColorC;
            Color BGColorD = MenuButton_CBgColorD;
            LinearGradientBrush mBrush = new LinearGradientBrush(Rectangle.FromLTRB(0, 0, this.Width, this.Height - 10), BGColorA, BGColorB, LinearGradientMode.Vertical);
            g.FillRectangle(mBrush, 0, 0, this.Width, this.Height - 10);
            LinearGradientBrush mBrush2 = new LinearGradientBrush(Rectangle.FromLTRB(0, this.Height - 10, this.Width, this.Height), BGColorC, BGColorD, LinearGradientMode.Vertical);
            g.FillRectangle(mBrush2, 0, this.Height - 10, this.Width, 10);
            Draw_Border(g);
        }
        /// <summary>
        /// 按钮UI样式
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Paints the background before the button look, so the parent shows through the
            // transparent BackColor where nothing else is drawn.
            base.OnPaintBackground(e);
            // Reapplies the clip region from the current size before any drawing.
            SetWindowRegion();
            Graphics g = e.Graphics;
            switch (_BgStyle)
            {
                case MenuButtonBgStyle.MouseClick:
                    Draw_BGC(g);
                    Draw_IconText(g);
                    break;
                case MenuButtonBgStyle.MouseDown:
                    Draw_BGB(g);
                    Draw_IconText(g);
                    break;
                case MenuButtonBgStyle.MouseMove:
                    Draw_BGA(g);
                    Draw_IconText(g);
                    break;
                // None draws no background or border, only the icon and caption below. It also
                // forgets the clicked state, so later MouseUp and MouseLeave paint hover or plain
                // again.
                case MenuButtonBgStyle.None:
                    MenuButtonCk = false;
                    break;
            }
            // Icon and caption are drawn after the switch for every style, so styles other than
            // None draw them twice. A button whose MenuIcon is cleared draws its caption alone.
            if (_MenuIcon != null) g.DrawImage(_MenuIcon, (this.Width - _MenuIcon.Width) / 2, 4, _MenuIcon.Width, _MenuIcon.Height);
            g.DrawString(this._MenuText, new Font("宋体", 9f, FontStyle.Regular), new SolidBrush(MenuButton_FontColor), this.Width / 2 - this._MenuText.Length * 6, 37f);
        }
        private void MenuButton_Click(object sender, EventArgs e)
        {
            // WinForms raises Click before MouseUp, so setting MenuButtonCk here makes the
            // following MouseUp paint the clicked look as well. This look is drawn directly rather
            // than through BgStyle, so it lasts only until the next OnPaint.
            Graphics g = this.CreateGraphics();
            this.MenuButtonCk = true;
            Draw_BGC(g);
            Draw_IconText(g);
            g.Dispose();
            // LClick is raised after the drawing, with this control as sender and the Click
            // arguments passed through.
            if (this.LClick != null)
                this.LClick(this, e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Paints the hover look only on the first move after entering, then sets the flag so
            // further moves do not redraw.
            if (this.MenuButtonM == false)
            {
                Graphics g = this.CreateGraphics();
                Draw_BGA(g);
                Draw_IconText(g);
                g.Dispose();
                this.MenuButtonM = true;
            }

        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Paints the pressed look on every button press. Click and MouseUp then paint over it.
            Graphics g = this.CreateGraphics();
            Draw_BGB(g);
            Draw_IconText(g);
            g.Dispose();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // Not clicked: Invalidate(false) repaints from BgStyle and re-arms hover. Clicked: the
            // clicked look is redrawn and MenuButtonM stays set, so re-entering does not paint
            // hover.
            if (this.MenuButtonCk == false)
            {
                this.Invalidate(false);
                this.MenuButtonM = false;
            }
            else
            {
                Graphics g = this.CreateGraphics();
                Draw_BGC(g);
                Draw_IconText(g);
                g.Dispose();
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Picks the clicked look if Click has run, otherwise the hover look, since the pointer
            // is still over the button.
            if (MenuButtonCk)
            {
                Graphics g = this.CreateGraphics();
                Draw_BGC(g);
                Draw_IconText(g);
                g.Dispose();
            }
            else
            {
                Graphics g = this.CreateGraphics();
                Draw_BGA(g);
                Draw_IconText(g);
                g.Dispose();
            }

        }

        /// <summary>
        /// These handlers forward mouse events from another sender to this control's overrides, so
        /// the same looks are drawn as if the button itself had received them.
        /// </summary>
        private void MenuLabel_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        private void MenuLabel_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        private void MenuLabel_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        private void MenuLabel_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }
    }
}
