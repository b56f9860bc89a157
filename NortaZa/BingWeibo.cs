/*
 * Lets the user enter Sina and Sohu microblog usernames and passwords, and keeps them in the
 * property store named by CommonData.strReg. On load, the four text boxes are filled from that
 * store through StrUtils.getPropertiesReg. On confirm, the same four keys are written back, both
 * usernames are checked, and the application restarts. Cancel closes the form without writing
 * anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NortaZa
{
	public class BingWeibo : Form
	{
		private TextBox txtSohuUser;

		private TextBox txtSohuPwd;

		private Label label2;

		private Button btnSubmit;

		private Button btnCancel;

		private Label label1;

		private SplitContainer splitContainer1;

		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private TextBox txtSinaUser;

		private Label label5;

		private Label label6;

		private TextBox txtSinaPwd;

		private SplitContainer splitContainer2;

		private Label label4;

		private Container components = null;

		public BingWeibo()
		{
			this.InitializeComponent();
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// The key names written here must match the ones read in BingWeibo_Load, or the fields
		/// come back empty the next time the form opens.
		/// </summary>
		private void btnSubmit_Click(object sender, EventArgs e)
		{
			string sinaUser = null;
			string sohuUser = null;
			string sinaPwd = null;
			string sohuPwd = null;
			sinaUser = null;
			sinaPwd = null;
			sinaUser = this.txtSinaUser.Text;
			sinaPwd = this.txtSinaPwd.Text;
			sohuUser = this.txtSohuUser.Text;
			sohuPwd = this.txtSohuPwd.Text;
			// All four values are stored before validation, so a submit rejected for an empty
			// username still keeps what was typed. Empty passwords are never rejected.
			StrUtils.setPropertiesReg(CommonData.strReg, "userSinaName", sinaUser);
			StrUtils.setPropertiesReg(CommonData.strReg, "sinaPwd", sinaPwd);
			StrUtils.setPropertiesReg(CommonData.strReg, "userSohuName", sohuUser);
			StrUtils.setPropertiesReg(CommonData.strReg, "sohuPwd", sohuPwd);
			if (string.IsNullOrEmpty(sinaUser))
			{
				MessageBox.Show("请输入新浪用户名!");
				this.txtSinaUser.Focus();
				return;
			}
			if (string.IsNullOrEmpty(sohuUser))
			{
				MessageBox.Show("请输入搜狐用户名!");
				this.txtSohuUser.Focus();
				return;
			}
			// Reached only when both usernames are non-empty. The form closes first, then
			// Application.Restart shuts down and relaunches the whole program.
			base.Close();
			Application.Restart();
		}

		private void BingWeibo_Load(object sender, EventArgs e)
		{
			this.txtSinaUser.Text = StrUtils.getPropertiesReg(CommonData.strReg, "userSinaName");
			this.txtSinaPwd.Text = StrUtils.getPropertiesReg(CommonData.strReg, "sinaPwd");
			this.txtSohuUser.Text = StrUtils.getPropertiesReg(CommonData.strReg, "userSohuName");
			this.txtSohuPwd.Text = StrUtils.getPropertiesReg(CommonData.strReg, "sohuPwd");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// The horizontal splitContainer2 puts splitContainer1 above, with Sina on the left and
		/// Sohu on the right. Below it sit the one-pixel etched separator and the two buttons.
		/// Password boxes mask input with '*'.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.txtSohuUser = new TextBox();
			this.txtSohuPwd = new TextBox();
			this.label2 = new Label();
			this.btnSubmit = new Button();
			this.btnCancel = new Button();
			this.splitContainer1 = new SplitContainer();
			this.groupBox1 = new GroupBox();
			this.groupBox2 = new GroupBox();
			this.txtSinaUser = new TextBox();
			this.label5 = new Label();
			this.label6 = new Label();
			this.txtSinaPwd = new TextBox();
			this.splitContainer2 = new SplitContainer();
			this.label4 = new Label();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			Point point = new Point(11, 52);
			this.label1.Location = point;
			this.label1.Name = "label1";
			Size size = new Size(47, 12);
			this.label1.Size = size;
			this.label1.TabIndex = 0;
			this.label1.Text = "用户名:";
			point = new Point(64, 49);
			this.txtSohuUser.Location = point;
			this.txtSohuUser.Name = "txtSohuUser";
			size = new Size(161, 21);
			this.txtSohuUser.Size = size;
			this.txtSohuUser.TabIndex = 1;
			point = new Point(64, 97);
			this.txtSohuPwd.Location = point;
			this.txtSohuPwd.Name = "txtSohuPwd";
			this.txtSohuPwd.PasswordChar = '*';
			size = new Size(161, 21);
			this.txtSohuPwd.Size = size;
			this.txtSohuPwd.TabIndex = 3;
			this.label2.AutoSize = true;
			point = new Point(11, 100);
			this.label2.Location = point;
			this.label2.Name = "label2";
			size = new Size(35, 12);
			this.label2.Size = size;
			this.label2.TabIndex = 2;
			this.label2.Text = "密码:";
			point = new Point(192, 5);
			this.btnSubmit.Location = point;
			this.btnSubmit.Name = "btnSubmit";
			size = new Size(75, 23);
			this.btnSubmit.Size = size;
			this.btnSubmit.TabIndex = 4;
			this.btnSubmit.Text = "确 定";
			this.btnSubmit.UseVisualStyleBackColor = true;
			this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
			point = new Point(327, 5);
			this.btnCancel.Location = point;
			this.btnCancel.Name = "btnCancel";
			size = new Size(75, 23);
			this.btnCancel.Size = size;
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "取 消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.splitContainer1.Dock = DockStyle.Fill;
			point = new Point(0, 0);
			this.splitContainer1.Location = point;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
			this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
			size = new Size(595, 180);
			this.splitContainer1.Size = size;
			this.splitContainer1.SplitterDistance = 293;
			this.splitContainer1.TabIndex = 7;
			this.groupBox1.Controls.Add(this.txtSohuUser);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtSohuPwd);
			point = new Point(8, 3);
			this.groupBox1.Location = point;
			this.groupBox1.Name = "groupBox1";
			size = new Size(291, 158);
			this.groupBox1.Size = size;
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "搜狐微博";
			this.groupBox2.Controls.Add(this.txtSinaUser);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.txtSinaPwd);
			point = new Point(5, 12);
			this.groupBox2.Location = point;
			this.groupBox2.Name = "groupBox2";
			size = new Size(246, 149);
			this.groupBox2.Size = size;
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "新浪微博";
			point = new Point(64, 49);
			this.txtSinaUser.Location = point;
			this.txtSinaUser.Name = "txtSinaUser";
			size = new Size(161, 21);
			this.txtSinaUser.Size = size;
			this.txtSinaUser.TabIndex = 1;
			this.label5.AutoSize = true;
			point = new Point(11, 52);
			this.label5.Location = point;
			this.label5.Name = "label5";
			size = new Size(47, 12);
			this.label5.Size = size;
			this.label5.TabIndex = 0;
			this.label5.Text = "用户名:";
			this.label6.AutoSize = true;
			point = new Point(11, 100);
			this.label6.Location = point;
			this.label6.Name = "label6";
			size = new Size(35, 12);
			this.label6.Size = size;
			this.label6.TabIndex = 2;
			this.label6.Text = "密码:";
			point = new Point(64, 97);
			this.txtSinaPwd.Location = point;
			this.txtSinaPwd.Name = "txtSinaPwd";
			this.txtSinaPwd.PasswordChar = '*';
			size = new Size(161, 21);
			this.txtSinaPwd.Size = size;
			this.txtSinaPwd.TabIndex = 3;
			this.splitContainer2.Dock = DockStyle.Fill;
			point = new Point(0, 0);
			this.splitContainer2.Location = point;
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Orientation = Orientation.Horizontal;
			this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
			this.splitContainer2.Panel2.Controls.Add(this.label4);
			this.splitContainer2.Panel2.Controls.Add(this.btnSubmit);
			this.splitContainer2.Panel2.Controls.Add(this.btnCancel);
			size = new Size(595, 215);
			this.splitContainer2.Size = size;
			this.splitContainer2.SplitterDistance = 180;
			this.splitContainer2.TabIndex = 8;
			this.label4.BorderStyle = BorderStyle.Fixed3D;
			point = new Point(5, 0);
			this.label4.Location = point;
			this.label4.Name = "label4";
			size = new Size(587, 1);
			this.label4.Size = size;
			this.label4.TabIndex = 7;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			size = new Size(595, 215);
			base.ClientSize = size;
			base.Controls.Add(this.splitContainer2);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "BingWeibo";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "绑定用户";
			base.Load += new EventHandler(this.BingWeibo_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
