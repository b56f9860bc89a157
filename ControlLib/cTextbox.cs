/*
 * Gives a TextBox a custom two-line border drawn by hand over the native one. Mouse, focus and
 * property changes only invalidate. WndProc lets the native edit paint first and then, on paint
 * and edit-colour messages, draws an inner and an outer rectangle on the window DC. When HotTrack
 * is on, _IsMouseOver (set on the first mouse move and cleared on leave) picks between the normal
 * and the hot colours.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ControlLib
{
    /// <summary>
    /// 自定义TexBox
    /// </summary>
    [ToolboxItem(true)]
    public class cTextbox : TextBox
    {
        /// <summary>
        /// 获得窗口DC
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);
        /// <summary>
        /// 释放DC
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        /// <summary>
        /// 资源释放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container created by InitializeComponent before the TextBox itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #region 私有变量
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 用于存储鼠标经过时边框是否变化的值
        /// </summary>
        private bool _HotTrack = true;
        /// <summary>
        /// These defaults equal the DefaultValue attributes: 104,138,185 is #688AB9 and 157,201,232
        /// is #9DC9E8. As a result, the designer does not serialise unchanged values.
        /// </summary>
        private Color _BorderColor = Color.FromArgb(104, 138, 185);
        private Color _outerBorderColor = Color.FromArgb(157, 201, 232);
        private Color _HotColor = Color.FromArgb(104, 138, 185);
        /// <summary>
        /// True between the first mouse move and the next leave. WndProc reads it to choose the hot
        /// colours.
        /// </summary>
        private bool _IsMouseOver = false;
        #endregion

        #region 初始化
        public cTextbox()
        {
            InitializeComponent();
            // The resize and double-buffering styles are set only in this constructor; the
            // IContainer constructor leaves them at their defaults. UserPaint stays off, so the
            // native edit draws the text and WndProc draws the border over it.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
        }
        /// <summary>
        /// Adds the box to the given container so it is disposed with it. A null container throws
        /// before InitializeComponent runs.
        /// </summary>
        public cTextbox(IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// 获得或设置一个值，指示当鼠标经过控件时控件边框是否发生变化。只在控件的BorderStyle为FixedSingle时有效
        /// </summary>
        [DefaultValue(true)]
        [Category("自定义属性")]
        [Description("获得或设置一个值，指示当鼠标经过控件时控件边框是否发生变化。只在控件的BorderStyle为FixedSingle时有效")]
        public bool HotTrack
        {
            get { return _HotTrack; }
            // Each setter invalidates so WndProc redraws the border at once with the new value.
            set { _HotTrack = value; this.Invalidate(); }
        }

        /// <summary>
        /// 获得或设置控件的边框颜色
        /// </summary>
        [Category("自定义属性")]
        [Description("获得或设置控件的边框颜色")]
        [DefaultValue(typeof(Color), ("#688AB9"))]
        public Color BorderColor
        {
            get { return _BorderColor; }
            set { _BorderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 获得或设置控件的外边框颜色
        /// </summary>
        [Category("自定义属性")]
        [Description("获得或设置控件的外边框颜色")]
        [DefaultValue(typeof(Color), ("#9DC9E8"))]
        public Color outerBorderColor
        {
            get { return _outerBorderColor; }
            set { _outerBorderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// 获得或设置当鼠标经过控件时控件的边框颜色。只在控件的BorderStyle为FixedSingle时有效
        /// </summary>
        [Category("自定义属性")]
        [Description("获得或设置当鼠标经过控件时控件的边框颜色。只在控件的BorderStyle为FixedSingle时有效")]
        [DefaultValue(typeof(Color), ("#688AB9"))]
        public Color HotColor
        {
            get { return _HotColor; }
            set { _HotColor = value; this.Invalidate(); }
        }

        #region 鼠标移入移出
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Invalidates only on the first move after entering, so moving within the box does not
            // repaint again. With HotTrack off, the flag is never set.
            if (_HotTrack)
                if (!_IsMouseOver) { this.Invalidate(); _IsMouseOver = true; }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Clears the flag even when HotTrack is off, then repaints so the normal colours
            // return.
            _IsMouseOver = false;
            if (_HotTrack) { this.Invalidate(); }
            base.OnMouseLeave(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Focus changes repaint when HotTrack is on, so WndProc draws the border again.
            if (_HotTrack) { this.Invalidate(); }
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            if (_HotTrack) { this.Invalidate(); }
            base.OnLostFocus(e);
        }
        #endregion
        /// <summary>
        /// 重绘边框
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // 0x000F is WM_PAINT and 0x0133 is WM_CTLCOLOREDIT, so the border is redrawn after
            // every repaint and every colour request from the edit area. GetWindowDC is a Windows
            // call: elsewhere the native border stays.
            if ((m.Msg == 0x000F || m.Msg == 0x0133) && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // The window DC covers the whole window, including the non-client border, so
                // drawing at (0,0) reaches the native border pixels. Without a DC, nothing is
                // drawn or released.
                IntPtr hDC = GetWindowDC(m.HWnd);
                if (hDC == IntPtr.Zero) { return; }
                Pen mPen = new Pen(_BorderColor, 1);
                // Without HotTrack, or with the pointer away, the outer line is white and the
                // inner line is BorderColor. Over the box with HotTrack on, the inner line uses
                // HotColor and the outer line uses outerBorderColor.
                Pen mOuterPen = new Pen(Color.FromArgb(255, 255, 255), 1);
                if (_HotTrack)
                {
                    if (_IsMouseOver)
                    {
                        mPen.Color = _HotColor;
                        mOuterPen.Color = _outerBorderColor;
                    }
                    else
                    {
                        mPen.Color = _BorderColor;
                    }
                }
                Graphics gg = Graphics.FromHdc(hDC);
                // For a 100×23 box the inner rectangle spans x 1–98, y 1–21 and the outer one
                // spans x 0–99, y 0–22, a one-pixel ring each. Anti-aliasing is switched on only
                // for the outer line.
                gg.DrawRectangle(mPen, 1, 1, this.Width - 1 - 2, this.Height - 3);
                gg.SmoothingMode = SmoothingMode.AntiAlias;
                gg.DrawRectangle(mOuterPen, 0, 0, this.Width - 1, this.Height - 1);
                // The pens and the Graphics made from the DC are disposed before ReleaseDC hands
                // the DC back.
                mOuterPen.Dispose();
                mPen.Dispose();
                gg.Dispose();
                m.Result = IntPtr.Zero;
                ReleaseDC(m.HWnd, hDC);
            }
        }
    }
}
