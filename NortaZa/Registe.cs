/*
 * A borderless registration window. A 30-pixel title strip holds a caption and minimise and close
 * images, and sits above a web browser that loads the register page from CommonData.sHttp. While
 * the user moves between pages, the value of the $mname field inside the MainFrame frame is kept
 * in userName. When a loaded page reports a successful registration, that name is copied into the
 * owner's cmbUserName control. Pressing on the title strip lets the window be dragged through the
 * Windows system move command.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NortaZa
{
    public class Registe : Form
    {
        //定义拖动变量
        public static int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// SC_MOVE plus HTCAPTION gives 0xF012, which sent with WM_SYSCOMMAND starts a window move
        /// as if the caption bar were being dragged.
        /// </summary>
        public static int SC_MOVE = 0xF010;
        public static int HTCAPTION = 0x0002;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        public Registe()
        {
            InitializeComponent();
        }

        #region Dispose 释放资源
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
        #endregion


        #region InitializeComponent  初始化
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Registe));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.spReg = new System.Windows.Forms.SplitContainer();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pbMin = new System.Windows.Forms.PictureBox();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.label1 = new System.Windows.Forms.Label();
            this.spReg.Panel1.SuspendLayout();
            this.spReg.Panel2.SuspendLayout();
            this.spReg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(875, 563);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // spReg
            // 
            this.spReg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spReg.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spReg.IsSplitterFixed = true;
            this.spReg.Location = new System.Drawing.Point(0, 0);
            this.spReg.Name = "spReg";
            this.spReg.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spReg.Panel1
            // 
            this.spReg.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("spReg.Panel1.BackgroundImage")));
            this.spReg.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.spReg.Panel1.Controls.Add(this.label1);
            this.spReg.Panel1.Controls.Add(this.pbClose);
            this.spReg.Panel1.Controls.Add(this.pbMin);
            this.spReg.Panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.spReg_Panel1_MouseDown);
            // 
            // spReg.Panel2
            // 
            this.spReg.Panel2.Controls.Add(this.webBrowser1);
            this.spReg.Size = new System.Drawing.Size(875, 594);
            this.spReg.SplitterDistance = 30;
            this.spReg.SplitterWidth = 1;
            this.spReg.TabIndex = 1;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbClose.BackgroundImage")));
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbClose.Location = new System.Drawing.Point(851, 6);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(22, 21);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose.TabIndex = 3;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // pbMin
            // 
            this.pbMin.BackColor = System.Drawing.Color.Transparent;
            this.pbMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbMin.BackgroundImage")));
            this.pbMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbMin.Location = new System.Drawing.Point(824, 6);
            this.pbMin.Name = "pbMin";
            this.pbMin.Size = new System.Drawing.Size(22, 21);
            this.pbMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMin.TabIndex = 2;
            this.pbMin.TabStop = false;
            this.pbMin.Click += new System.EventHandler(this.pbMin_Click);
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonStandalone;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.spReg);
            this.kryptonGroup1.Size = new System.Drawing.Size(877, 596);
            this.kryptonGroup1.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.kryptonGroup1.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "汇智一键通用户注册";
            // 
            // Registe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(877, 596);
            this.Controls.Add(this.kryptonGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Registe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "汇智一键通用户注册";
            this.Load += new System.EventHandler(this.Registe_Load);
            this.spReg.Panel1.ResumeLayout(false);
            this.spReg.Panel1.PerformLayout();
            this.spReg.Panel2.ResumeLayout(false);
            this.spReg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #region 事件

        #region Registe_Load    窗体加载
        private void Registe_Load(object sender, EventArgs e)
        {
            // userName is cleared before the first page loads, so a name from an earlier showing
            // cannot reach the owner.
            userName = "";
            this.webBrowser1.Navigate(CommonData.sHttp+"member/register/register.jsp");
        }
        #endregion


        #region webBrowser1_DocumentCompleted  网页加载完成
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // This check runs on every completed load and reads the body of the frame named
            // MainFrame on the top page, so that frame is expected to be there.
            if (this.webBrowser1.Document.Window.Frames["MainFrame"].Document.Body.InnerHtml.IndexOf("会员注册成功") >= 0)
            {
                // The form must be shown with an Owner that contains a control named cmbUserName.
                // Find searches nested controls, and the first match receives the name.
                this.Owner.Controls.Find("cmbUserName", true)[0].Text = userName;
            }
        }
        #endregion


        #region webBrowser1_Navigating 导航
        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // The first navigation has no page yet, and other pages have no name field: userName
            // then keeps what it holds.
            try
            {
                // Navigating fires before the current page is left, so the name typed on the form
                // page is still readable here. That value is the one later copied into the owner
                // when the success page arrives.
                userName = this.webBrowser1.Document.Window.Frames["MainFrame"].Document.GetElementById("$mname").GetAttribute("value");
            }
            catch (Exception)
            {
            }
        }
        #endregion


        #region 鼠标事件
        #region pbMin_Click 鼠标最小化
        private void pbMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion

        #region pbClose_Click 关闭
        private void pbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region spReg_Panel1_MouseDown 面板下压
        private void spReg_Panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // ReleaseCapture first frees the mouse capture the panel took on the button press, so
            // the system move loop can follow the mouse.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        #endregion
        #endregion
        #endregion

        #region 变量

        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private Label label1;
        private WebBrowser webBrowser1;
        private string userName;
        private SplitContainer spReg;
        private PictureBox pbClose;
        private PictureBox pbMin;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

    }
}
