/*
 * The database settings of the server download: reads, edits and saves the source database
 * parameters that Registrys and Option use (server, user, pwd and db, under
 * HKEY_CURRENT_USER\software\fenreza\NRC\source\).
 */
using System;
using System.Windows.Forms;

namespace NortaZa
{
    /// <summary>
    /// A dialog that edits four connection values: server, user, password and database. On Load it
    /// asks Registrys for a ServerConn under strReg and copies its values into the four text boxes.
    /// On Save it builds a new ServerConn from the boxes, passes it to Registrys.setParameter under
    /// the same key path, and closes.
    /// </summary>
    public class OptionServers : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.TextBox txtDb;
        private System.Windows.Forms.Button btnSave;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Load and save both pass this one string, so both use the same stored entry, and changing
        /// it moves both.
        /// </summary>
        private string strReg = "software\\fenreza\\NRC\\source\\";//注册表

        public OptionServers()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.txtDb = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "服务器:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "用户名:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "密  码:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "数据库:";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(90, 20);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(180, 21);
            this.txtServer.TabIndex = 1;
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(90, 50);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(180, 21);
            this.txtUser.TabIndex = 3;
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(90, 80);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(180, 21);
            this.txtPwd.TabIndex = 5;
            // 
            // txtDb
            // 
            this.txtDb.Location = new System.Drawing.Point(90, 110);
            this.txtDb.Name = "txtDb";
            this.txtDb.Size = new System.Drawing.Size(180, 21);
            this.txtDb.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(195, 145);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // OptionServers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 185);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtDb);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "OptionServers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "服务器配置";
            this.Load += new System.EventHandler(this.OptionServers_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void OptionServers_Load(object sender, EventArgs e)
        {
            ServerConn server = new Registrys().getSourceServer(strReg);
            // A null result leaves all four boxes empty.
            if (server != null)
            {
                txtServer.Text = server.getServer();
                txtUser.Text = server.getUserName();
                txtPwd.Text = server.getPassword();
                txtDb.Text = server.getDatabaseName();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ServerConn server = new ServerConn();
            server.setServer(txtServer.Text.Trim());
            server.setUserName(txtUser.Text.Trim());
            // The password is stored as typed, keeping leading or trailing spaces, while the other
            // three values are trimmed.
            server.setPassword(txtPwd.Text);
            server.setDatabaseName(txtDb.Text.Trim());
            new Registrys().setParameter(strReg, server);
            this.Close();
        }
    }
}
