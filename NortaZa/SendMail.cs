/*
 * Lays out a small borderless mail form: a panel docked to fill the client area holds a caption
 * label, the mailbox text box, and Send and Cancel buttons wired to their click handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;

namespace NortaZa
{
	/// <summary>
	/// 邮箱发送功能
	/// </summary>
	public class SendMail : Form
	{
		/// <summary>
		/// Mailbox address entry; TabIndex 0 puts it first in the tab order.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtEmail;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnCanel;
		private System.Windows.Forms.Label label1;
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnSendMail;
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
		private System.Windows.Forms.Panel panelMail;
		/// <summary>
		/// Never assigned in InitializeComponent, so Dispose's null check skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SendMail()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.txtEmail = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.btnSendMail = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnCanel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.label1 = new System.Windows.Forms.Label();
			this.panelMail = new System.Windows.Forms.Panel();
			this.panelMail.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new System.Drawing.Point(23, 31);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(274, 23);
			this.txtEmail.TabIndex = 0;
			// 
			// btnSendMail
			// 
			this.btnSendMail.Location = new System.Drawing.Point(62, 64);
			this.btnSendMail.Name = "btnSendMail";
			this.btnSendMail.Size = new System.Drawing.Size(90, 25);
			this.btnSendMail.TabIndex = 1;
			this.btnSendMail.Values.Text = "发送";
			this.btnSendMail.Click += new System.EventHandler(this.btnSendMail_Click);
			// 
			// btnCanel
			// 
			this.btnCanel.Location = new System.Drawing.Point(169, 64);
			this.btnCanel.Name = "btnCanel";
			this.btnCanel.Size = new System.Drawing.Size(90, 25);
			this.btnCanel.TabIndex = 2;
			this.btnCanel.Values.Text = "取消";
			this.btnCanel.Click += new System.EventHandler(this.btnCanel_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(23, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(149, 17);
			this.label1.TabIndex = 3;
			this.label1.Text = "邮箱:(service@mailhost.example)";
			// 
			// panelMail
			// 
			this.panelMail.Controls.Add(this.label1);
			this.panelMail.Controls.Add(this.btnCanel);
			this.panelMail.Controls.Add(this.txtEmail);
			this.panelMail.Controls.Add(this.btnSendMail);
			this.panelMail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMail.Location = new System.Drawing.Point(0, 0);
			this.panelMail.Name = "panelMail";
			this.panelMail.Size = new System.Drawing.Size(321, 103);
			this.panelMail.TabIndex = 4;
			// 
			// SendMail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(321, 103);
			this.Controls.Add(this.panelMail);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SendMail";
			this.Text = "SendMail";
			this.panelMail.ResumeLayout(false);
			this.panelMail.PerformLayout();
			this.ResumeLayout(false);
		}

		#region 邮箱发送

		private void btnSendMail_Click(object sender, EventArgs e)
		{
		}
		#endregion

		private void btnCanel_Click(object sender, EventArgs e)
		{
			
		}
	}
}
