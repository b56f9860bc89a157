/*
 * Draws a WinForms button with a two-band vertical gradient and a rounded double outline, taking
 * its colors from a skin ini file under the application startup folder. Load_SkinStyle reads the
 * skin colors into fields, and OnPaint reloads them on every paint. OnPaint then picks a color set
 * from the enabled flag, the hover/pressed state and BackgroundColorTrue, and hands it to
 * RenderBackgroundInternal. After that it draws the image and text inside the rectangles that
 * CalculateRect returns. The mouse overrides move cButtonState between Normal, Hover and Pressed
 * and force an immediate repaint, and the rounded outlines come from
 * cComboBoxGraphicsPathHelper.CreatePath.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
namespace ControlLib
{
    /// <summary>
    /// cButton
    /// </summary>
    [Description("Raises an event when the user clicks it.")]
    [ToolboxItemFilter("System.Windows.Forms"), ToolboxItem(true)]
    [ToolboxBitmap(typeof(cButton))]
    public class cButton : Button
    {
        #region 字段
        /// <summary>
        /// Raw skin colors as read by Load_SkinStyle; OnPaint copies them into the base and border
        /// fields below according to the state.
        /// </summary>
        private Color Button_BorderColorA; 
        private Color Button_innerBorderColorA; 
        private Color Button_innerBorderColorB;
        private Color Button_BGColorA;  
        private Color Button_BGColorB;
        private Color Button_BGColorC; 
        private Color Button_BGColorD; 
     
        /// <summary>
        /// Colors actually used for the current paint, rewritten at the start of each OnPaint; A
        /// and B feed the top-half gradient, C and D the bottom half.
        /// </summary>
        private Color baseColorA;
        private Color baseColorB;
        private Color baseColorC;
        private Color baseColorD;
        private Color BorderColor;
        private Color innerBorderColor;
        /// <summary>
        /// Current visual state; set it through the cButtonState property so that changes
        /// invalidate the control.
        /// </summary>
        private cButtonState _cButtonState;

        /// <summary>
        /// Active skin folder name and that skin's ini reader, both replaced on each Load_SkinStyle
        /// call.
        /// </summary>
        private string SkinStyle = null;
        private IniFile iniFile = null;

        /// <summary>
        /// Corner size passed to CreatePath, where it is the width and height of each corner arc's
        /// bounding box, so 5 gives a curve of about 2.5 pixels radius.
        /// </summary>
        private int Radius = 5;
        /// <summary>
        /// Rounding style that RenderBackgroundInternal applies to both outlines.
        /// </summary>
        private cComboBoxRoundStyle Rstyle = cComboBoxRoundStyle.All;

        /// <summary>
        /// Side length of the square image box and its x offset in the Overlay layout; the property
        /// setters enforce lower limits.
        /// </summary>
        private int _imageWidth = 18;
        private int _imageLeftWidth = 25;

        /// <summary>
        /// True by default, which means the Normal state is painted with skin colors.
        /// </summary>
        private bool _BackgroundColorTrue=true;

        private IContainer components = null;
        #endregion

        #region 实例化
        /// <summary>
        /// Skin colors are loaded before the paint styles are set. UserPaint with
        /// AllPaintingInWmPaint and OptimizedDoubleBuffer draws the whole control in one buffered
        /// pass, and ResizeRedraw repaints on every size change.
        /// </summary>
        public cButton()
        {
            Load_SkinStyle();
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
               | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Registers the control with the designer container; skin colors are loaded later, because
        /// OnPaint calls Load_SkinStyle itself.
        /// </summary>
        public cButton(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        #endregion  

        #region 自定义函数
        /// <summary>
        /// Formats a color as #RRGGBB, padding each channel to two uppercase hex digits; for
        /// example R=10, G=200, B=0 gives #0AC800. Alpha is dropped.
        /// </summary>
        private string ConvertColorFormat(Color RGBColor)
        {
            return "#" + (RGBColor.R < 16 ? "0" : "") + RGBColor.R.ToString("X")
               + (RGBColor.G < 16 ? "0" : "") + RGBColor.G.ToString("X") + (RGBColor.B < 16 ? "0" : "") + RGBColor.B.ToString("X");
        }
        //========================================================颜色转换=开始
        public Color ToColor(string color)
        {
            // Accepts "#RGB" or "#RRGGBB". Characters g–z are stripped first; any other length
            // is looked up by the name as given, as MenuButton.ToColor does.
            int red, green, blue = 0;
            char[] rgb;
            string name = color;
            // Only the leading # is removed; the original text stays in name for the fallback
            // lookup.
            color = color.TrimStart('#');
            // Lowercasing first means only digits and a–f survive for hex parsing; a name such as
            // Red shrinks to ed, whose length of 2 sends it to the default branch and
            // Color.FromName("Red").
            color = System.Text.RegularExpressions.Regex.Replace(color.ToLower(), "[g-zG-Z]", "");
            switch (color.Length)
            {
                // The short form doubles each digit: 1a2 gives 11, aa and 22, that is red 17,
                // green 170 and blue 34.
                case 3:
                    rgb = color.ToCharArray();
                    red = Convert.ToInt32(rgb[0].ToString() + rgb[0].ToString(), 16);
                    green = Convert.ToInt32(rgb[1].ToString() + rgb[1].ToString(), 16);
                    blue = Convert.ToInt32(rgb[2].ToString() + rgb[2].ToString(), 16);
                    return Color.FromArgb(red, green, blue);
                // Each channel takes a pair of digits: 0ac800 gives 10, 200 and 0.
                case 6:
                    rgb = color.ToCharArray();
                    red = Convert.ToInt32(rgb[0].ToString() + rgb[1].ToString(), 16);
                    green = Convert.ToInt32(rgb[2].ToString() + rgb[3].ToString(), 16);
                    blue = Convert.ToInt32(rgb[4].ToString() + rgb[5].ToString(), 16);
                    return Color.FromArgb(red, green, blue);
                default:
                    return Color.FromName(name);
            }
        }
        //========================================================颜色转换=结束
        #endregion

        #region 外部属性

        [Category("自定义属性"), Description("按钮图片大小"), DefaultValue(18)]
        public int ImageWidth
        {
            get { return _imageWidth; }
            set
            {
                // Values below 12 are raised to 12, so setting 8 stores 12; CalculateRect uses
                // this one number for both the width and the height of the image.
                if (value != _imageWidth)
                {
                    _imageWidth = value < 12 ? 12 : value;
                    Invalidate();
                }
            }
        }

        [Category("自定义属性"), Description("按钮图片距左侧的距离"), DefaultValue(18)]
        public int ImageLeftWidth
        {
            get { return _imageLeftWidth; }
            set
            {
                // Values below 2 are raised to 2; this offset only affects the Overlay layout in
                // CalculateRect.
                if (value != _imageLeftWidth)
                {
                    _imageLeftWidth = value < 2 ? 2 : value;
                    Invalidate();
                }
            }
        }

        [Category("自定义属性"), Description("是否显示背景")]
        public bool BackgroundColorTrue
        {
            get { return _BackgroundColorTrue; }
            // No Invalidate here, so a change appears on the next repaint.
            set { _BackgroundColorTrue = value; }
        }
        #endregion

        #region 获取皮肤信息
        /// <summary>
        /// Reads two ini levels. skin\skin.ini names the active skin (key skin in section Main,
        /// Default if absent), then that skin's own skin.ini supplies each button color from
        /// section ControlLib, falling back to the given default when a key is missing. Every value
        /// goes through ToColor, so entries may be #RGB, #RRGGBB or a color name.
        /// </summary>
        public void Load_SkinStyle()
        {
            SkinStyle = new IniFile(Application.StartupPath + "\\\\skin\\\\skin.ini").ReadString("Main", "skin", "Default");
            iniFile = new IniFile(Application.StartupPath + "\\\\skin\\\\" + SkinStyle + "\\skin.ini");
            Button_BorderColorA = ToColor(iniFile.ReadString("ControlLib", "Button_BorderColorA", "215FA4"));//边框色
            Button_innerBorderColorA = ToColor(iniFile.ReadString("ControlLib", "Button_innerBorderColorA", "D2DCEB"));//平时内发光颜色
            Button_innerBorderColorB = ToColor(iniFile.ReadString("ControlLib", "Button_innerBorderColorB", "54A1D7"));//点击和移上去的发光颜色
            Button_BGColorA = ToColor(iniFile.ReadString("ControlLib", "Button_BGColorA", "F3F6FA"));//背景颜色
            Button_BGColorB = ToColor(iniFile.ReadString("ControlLib", "Button_BGColorB", "DCE5F3"));
            Button_BGColorC = ToColor(iniFile.ReadString("ControlLib", "Button_BGColorC", "D3DEEE"));
            Button_BGColorD = ToColor(iniFile.ReadString("ControlLib", "Button_BGColorD", "B9C9E0"));
        }
        #endregion
      
        //===================================================== 事件开始
        internal cButtonState cButtonState
        {
            get { return _cButtonState; }
            set
            {
                // Only an actual change invalidates; the mouse handlers also call Refresh, which
                // repaints even when the state did not change.
                if (_cButtonState != value)
                {
                    _cButtonState = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Each mouse handler runs the base handler first, so base behavior such as raising Click
        /// on mouse up happens before the state change and the synchronous Refresh.
        /// </summary>
        protected override void OnMouseEnter(EventArgs mevent)
        {
            base.OnMouseEnter(mevent);
            cButtonState = cButtonState.Hover;
            this.Refresh();
        }
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            cButtonState = cButtonState.Pressed;
            this.Refresh();
        }
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // Releasing returns to Hover rather than Normal, since the pointer stays over the
            // button until OnMouseLeave fires.
            cButtonState = cButtonState.Hover;
            this.Refresh();
        }
        /// <summary>
        /// Any pointer move sets Hover, including moves made while a mouse button is held down
        /// after OnMouseDown.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);
            cButtonState = cButtonState.Hover;
            this.Refresh();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving restores Normal, which OnPaint draws either with skin colors or fully
            // transparent, depending on BackgroundColorTrue.
            cButtonState = cButtonState.Normal;
            this.Refresh();
        }
        protected override void OnPaint(PaintEventArgs pevent)
        {            
            // The base button paints first and the background is painted over it; everything below
            // is then drawn on top of both.
            base.OnPaint(pevent);
            base.OnPaintBackground(pevent);
            // Skin colors are reread from disk on every paint, so edits to the ini files show up
            // at the next repaint.
            Load_SkinStyle();
            Graphics g = pevent.Graphics;     
        
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle imageRect;
            Rectangle textRect;
            // Layout is settled before drawing; imageRect stays empty when there is no Image.
            CalculateRect(out imageRect, out textRect);

            if (Enabled)
            {
                    switch (cButtonState)
                    {
                        // Hover uses the four background colors top to bottom with the highlight
                        // inner border; an alpha of 130 out of 255 makes the inner line about half
                        // opaque.
                        case cButtonState.Hover:
                            baseColorA = Button_BGColorA;
                            baseColorB = Button_BGColorB;
                            baseColorC = Button_BGColorC;
                            baseColorD = Button_BGColorD;
                            BorderColor = Button_BorderColorA;
                            innerBorderColor = Color.FromArgb(130, Button_innerBorderColorB);
                            break;
                        // Pressed reverses the order (D, C, B, A), so the gradient runs the
                        // opposite way from Hover and Normal.
                        case cButtonState.Pressed:
                            baseColorA = Button_BGColorD;
                            baseColorB = Button_BGColorC;
                            baseColorC = Button_BGColorB;
                            baseColorD = Button_BGColorA;
                            BorderColor = Button_BorderColorA;
                            innerBorderColor = Color.FromArgb(130, Button_innerBorderColorB);
                            break;
                        default:
                            // Normal matches Hover except that the inner border uses the resting
                            // color. With BackgroundColorTrue false, every color is transparent,
                            // which leaves the gradient and outlines invisible.
                            if (_BackgroundColorTrue)
                            {
                                baseColorA = Button_BGColorA;
                                baseColorB = Button_BGColorB;
                                baseColorC = Button_BGColorC;
                                baseColorD = Button_BGColorD;
                                BorderColor = Button_BorderColorA;
                                innerBorderColor = Color.FromArgb(130, Button_innerBorderColorA);
                            }
                            else
                            {
                                 baseColorA=Color.Transparent; 
                                 baseColorB=Color.Transparent;
                                 baseColorC=Color.Transparent;
                                 baseColorD=Color.Transparent;
                                 BorderColor=Color.Transparent;
                                 innerBorderColor=Color.Transparent;
                            }
                            break;
                    }
            }
            else
            {
                // A disabled button gets a flat ControlDark fill and ControlDark outlines,
                // whatever its state.
                baseColorA =SystemColors.ControlDark;
                baseColorB = SystemColors.ControlDark;              
                baseColorC = SystemColors.ControlDark;
                baseColorD = SystemColors.ControlDark;
                BorderColor = SystemColors.ControlDark;
                innerBorderColor = SystemColors.ControlDark;
            }
           
            RenderBackgroundInternal(g, ClientRectangle, baseColorA, baseColorB, baseColorC, baseColorD, BorderColor, innerBorderColor, cComboBoxRoundStyle.All, Radius, true, true, LinearGradientMode.Vertical);

            if (Image != null)
            {              
                // Bilinear interpolation smooths the scaling of the full source image into the
                // ImageWidth square.
                g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                g.DrawImage(Image, imageRect,0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel);
            }
            // Text is clipped to textRect and placed by the flags built from TextAlign and
            // RightToLeft.
            TextRenderer.DrawText(g, this.Text, this.Font, textRect, this.ForeColor,
                           GetTextFormatFlags(this.TextAlign, this.RightToLeft == RightToLeft.Yes));

        }
        #region 自定义函数

        /// <summary>
        /// Splits the client area into image and text boxes for the current TextImageRelation,
        /// using ImageWidth for both sides of the image square and margins of 2 pixels.
        /// </summary>
        private void CalculateRect(out Rectangle imageRect, out Rectangle textRect)
        {
            textRect = Rectangle.Empty;
            imageRect = Rectangle.Empty;
            if (Image == null)
            {
                // Without an image, the text gets the full width minus 2 pixels on each side.
                textRect = new Rectangle(2, 0, Width - 4, Height);
            }
            else
            {
                switch (TextImageRelation)
                {
                    case TextImageRelation.Overlay:
                        // Overlay puts the image at ImageLeftWidth, centered vertically, beneath
                        // full-size text; with Height 30 and ImageWidth 18 it sits at y 6.
                        imageRect = new Rectangle(_imageLeftWidth, (Height - ImageWidth) / 2, ImageWidth, ImageWidth);
                        textRect = new Rectangle(2, 0, Width - 4, Height);
                        break;
                    case TextImageRelation.ImageAboveText:
                        imageRect = new Rectangle((Width - ImageWidth) / 2, 2, ImageWidth, ImageWidth);
                        // Text fills the space below the image: for Height 60 and ImageWidth 18
                        // the image spans y 2 to 20, and the text starts at y 20 with height 38.
                        textRect = new Rectangle(2, imageRect.Bottom, Width, Height - imageRect.Bottom - 2);
                        break;
                    case TextImageRelation.ImageBeforeText:
                        // With Height 30 and ImageWidth 18 the image is (2, 6, 18, 18), and the
                        // text starts at x 22 with width Width - 24.
                        imageRect = new Rectangle(2, (Height - ImageWidth) / 2, ImageWidth, ImageWidth);
                        textRect = new Rectangle(imageRect.Right + 2, 0, Width - imageRect.Right - 4, Height);
                        break;
                    case TextImageRelation.TextAboveImage:
                        // The image sits 2 pixels above the bottom edge. Height 60 puts it at y 40
                        // and gives the text y 2 with height 18 (Height - imageRect.Y - 2).
                        imageRect = new Rectangle((Width - ImageWidth) / 2, Height - ImageWidth - 2, ImageWidth, ImageWidth);
                        textRect = new Rectangle(0, 2, Width, Height - imageRect.Y - 2);
                        break;
                    case TextImageRelation.TextBeforeImage:
                        // The image is placed 2 pixels from the right edge and the text stops 2
                        // pixels before it: Width 100 gives image x 80 and text width 78.
                        imageRect = new Rectangle(Width - ImageWidth - 2, (Height - ImageWidth) / 2, ImageWidth, ImageWidth);
                        textRect = new Rectangle(2, 0, imageRect.X - 2, Height);
                        break;
                }
            }
        }

        /// <summary>
        /// Paints the two gradient halves across the whole control, then strokes an outer border
        /// and an inner border one pixel inside it, both rounded by CreatePath.
        /// </summary>
        internal void RenderBackgroundInternal(Graphics g, Rectangle rect, Color Button_BGColorNA,
           Color Button_BGColorNB, Color Button_BGColorNC, Color Button_BGColorND, Color borderColor,
           Color innerBorderColor, cComboBoxRoundStyle style, int roundWidth, bool drawBorder, bool drawGlass, LinearGradientMode mode)
        {            
            // The top fill covers rows 0 to Height/2 and the bottom fill starts at Height/2. For
            // Height 30 the top fill is 16 rows tall and the bottom starts at row 15, overlapping
            // by one row; the bottom brush rectangle starts at row 14, one row above its fill.
            LinearGradientBrush topBrush = new LinearGradientBrush(Rectangle.FromLTRB(0, 0, this.Width, (this.Height / 2+1)), Button_BGColorNA, Button_BGColorNB, LinearGradientMode.Vertical);
            g.FillRectangle(topBrush, 0, 0, Width, (Height / 2 +1));
            LinearGradientBrush bottomBrush = new LinearGradientBrush(Rectangle.FromLTRB(0, (this.Height / 2 - 1), this.Width, this.Height), Button_BGColorNC, Button_BGColorND, LinearGradientMode.Vertical);
            g.FillRectangle(bottomBrush, 0, this.Height / 2, this.Width, (Height / 2));
            // These brushes are not in using blocks, so they are disposed by hand here.
            topBrush.Dispose();
            bottomBrush.Dispose();

            // The drawing rectangle is always rebuilt from ClientRectangle, and one pixel comes
            // off the width and height so a 1-pixel pen lands on the last visible column and row;
            // Width 100 gives a right edge at x 99.
            rect = this.ClientRectangle;
            rect.Width -= 1;
            rect.Height -= 1;     
            // Filling with a fully transparent brush under normal compositing leaves the gradient
            // underneath unchanged.
            using (LinearGradientBrush clearBrush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
            {
                using (GraphicsPath fillPath = cComboBoxGraphicsPathHelper.CreatePath(rect, roundWidth, Rstyle, false))
                {
                    g.FillPath(clearBrush, fillPath);
                }
                using (GraphicsPath borderPath = cComboBoxGraphicsPathHelper.CreatePath(rect, roundWidth, Rstyle, false))
                {
                    using (Pen borderPen = new Pen(borderColor))
                    {
                        g.DrawPath(borderPen, borderPath);
                    }
                }
                // Insetting by one pixel and shrinking the radius by one keeps the inner line
                // parallel to the outer one; Radius 5 gives 4 here.
                rect.Inflate(-1, -1);
                using (GraphicsPath innerPath = cComboBoxGraphicsPathHelper.CreatePath(rect, (roundWidth - 1), Rstyle, false))
                {
                    using (Pen innerPen = new Pen(innerBorderColor))
                    {
                        g.DrawPath(innerPen, innerPath);
                    }
                }
            }

        }

        /// <summary>
        /// Builds TextRenderer flags: WordBreak and SingleLine always, Right plus RightToLeft when
        /// rightToleft is set, then vertical and horizontal placement from the alignment.
        /// </summary>
        internal static TextFormatFlags GetTextFormatFlags(ContentAlignment alignment, bool rightToleft)
        {
            TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.SingleLine;
            if (rightToleft)
            {
                // Right is added before the switch, so in right-to-left mode every alignment,
                // MiddleLeft included, ends up right-aligned.
                flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            }
            switch (alignment)
            {
                case ContentAlignment.BottomCenter:
                    flags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                    return flags;

                case ContentAlignment.BottomLeft:
                    flags |= TextFormatFlags.Bottom;
                    return flags;

                case ContentAlignment.BottomRight:
                    flags |= TextFormatFlags.Right | TextFormatFlags.Bottom;
                    return flags;

                case ContentAlignment.MiddleCenter:
                    flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
                    return flags;

                case ContentAlignment.MiddleLeft:
                    flags |= TextFormatFlags.VerticalCenter;
                    return flags;

                case ContentAlignment.MiddleRight:
                    flags |= TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                    return flags;

                case ContentAlignment.TopCenter:
                    flags |= TextFormatFlags.HorizontalCenter;
                    return flags;

                case ContentAlignment.TopRight:
                    flags |= TextFormatFlags.Right;
                    return flags;
            }
            // TopLeft has no case; with no placement flags, TextRenderer draws at the top left.
            return flags;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; base.Dispose runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }       

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
    }
}
