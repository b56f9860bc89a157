/*
 * The account page window: top-up, card change, card renewal, password change, account change,
 * membership and password recovery all open their server page here. The caller sets user and
 * labTitle.Text, points webBrowser1 at the page and calls ShowDialog.
 */
using System;
using System.Windows.Forms;

namespace NortaZa
{
    public class ManagerUser : Form
    {
        /// <summary>
        /// Stored boxed as ValueType; nothing in this form reads it.
        /// </summary>
        public ValueType user;//当前用户
        public System.Windows.Forms.Label labTitle;
        public System.Windows.Forms.WebBrowser webBrowser1;
        private System.ComponentModel.IContainer components = null;

        public ManagerUser()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// labTitle is added after webBrowser1 so it is docked first, taking the top 30 pixels
        /// before the browser fills the remaining area.
        /// </summary>
        private void InitializeComponent()
        {
            this.labTitle = new System.Windows.Forms.Label();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(784, 30);
            this.labTitle.TabIndex = 0;
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 30);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(784, 532);
            this.webBrowser1.TabIndex = 1;
            // 
            // ManagerUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.labTitle);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManagerUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "账户管理";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
