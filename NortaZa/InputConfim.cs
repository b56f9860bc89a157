/*
 * A borderless window with a web browser above an OK button, used to log in automatically with the
 * userName and pwd the caller sets before showing it. Each completed load is inspected: the first
 * page with a loginname field is filled and submitted once, and a page holding an sInput element
 * closes the window. bNavigate carries that once-only rule and is cleared on Load. Pressing OK
 * closes the window at any point.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace NortaZa
{
    public class InputConfim : Form
    {
        public InputConfim()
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

        #region InitializeComponent 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        public void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(627, 382);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.webBrowser1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnSubmit);
            this.splitContainer1.Size = new System.Drawing.Size(627, 434);
            this.splitContainer1.SplitterDistance = 382;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(261, 12);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "确 定";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // InputConfim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 434);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "InputConfim";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新浪微博";
            this.Load += new System.EventHandler(this.InputConfim_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region 事件

        #region splitContainer1_SplitterMoved 容器中被移动
        /// <summary>
        /// 容器中被移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }
        #endregion

        #region btnSubmit_Click 确定
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region webBrowser1_DocumentCompleted 加载成功
        /// <summary>
        /// 加载成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentCompleted also fires for each frame, so nothing is done until the whole
            // browser reports Complete.
            if (this.webBrowser1.ReadyState == WebBrowserReadyState.Complete)
            {
                // With bNavigate set before submitting, a login page that loads again, for example
                // after a rejected login, is not filled and submitted a second time.
                if (this.webBrowser1.Document.GetElementById("loginname") != null && bNavigate == false)
                {
                    bNavigate = true;

                    this.webBrowser1.Document.GetElementById("loginname").SetAttribute("value", userName);
                    this.webBrowser1.Document.GetElementById("password").SetAttribute("value", pwd);
                    this.webBrowser1.Document.InvokeScript("ptui_checkValidate");
                    this.webBrowser1.Document.All["remusrname"].SetAttribute("checked", "");

                    //Do automatic login
                    this.webBrowser1.Document.All["login_submit_btn"].InvokeMember("click");
                }
                else if (this.webBrowser1.Document.All["sInput"] != null)
                {
                    // A page holding sInput is taken as the logged-in state, so the window closes
                    // without the user pressing OK.
                    this.Close();
                }
            }
        }
        #endregion

        private void InputConfim_Load(object sender, EventArgs e)
        {
            // Clearing the flag on Load lets an instance that is shown again fill and submit the
            // login form anew.
            bNavigate = false;
        }

        #endregion

        #region 变量

        public WebBrowser webBrowser1;
        private SplitContainer splitContainer1;
        private Button btnSubmit;

        /// <summary>
        /// The caller sets userName and pwd before the form is shown; they are written into the
        /// login fields exactly as given.
        /// </summary>
        public string userName = null;
        public string pwd = null;
        public bool bNavigate = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        public System.ComponentModel.Container components = null;

        #endregion
    }
}
