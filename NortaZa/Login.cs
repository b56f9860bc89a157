/*
 * Shows a borderless login window that loads saved accounts and flags, sends the user name and an
 * MD5 hash of the password to HttpWebData.Login, and on success stores the chosen options and the
 * encrypted password before starting the main panel on a new thread. The Load handler runs
 * LoadThread, which fills the user list, may fill the password, and may call LoginSubmit at once
 * when auto-login was saved. The two checkboxes write isRemPwd and isAutoLogin through their
 * CheckedChanged handlers, and LoginSubmit reads those fields, so the boxes must be set before a
 * submit. Saved passwords are encrypted with DESIV's bytes, turned into an ASCII string, as the
 * key, and LoadThread decrypts them with the same string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Collections;
using System.Runtime.InteropServices;
using NortaZa;
using NortaZa.util;
using Fenreza.Reptile;
using System.Web.Security;
using ControlLib;



namespace NortaZa
{
    /// <summary>
    /// The top panel of spCLogin acts as the title bar and can be dragged to move the window,
    /// because FormBorderStyle is None; pbMin and pbClose stand in for the system buttons, and
    /// AcceptButton makes Enter run btnLogin_Click.
    /// </summary>
    public class Login : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Stays -1 until LoginSubmit parses the aid of the returned user after a successful login;
        /// LoadThread resets it to -1.
        /// </summary>
        public int userID = -1;//用户ID
        /// <summary>
        /// Holds the boxed sUser from the last login attempt; LoginSubmit unboxes it for logstate,
        /// loginidstring and aid, and the password recovery handlers pass it to ManagerUser.
        /// </summary>
        public ValueType user;
        /// <summary>
        /// Maps each stored user name to its encrypted password, read from the user folder under
        /// the startup path; its keys fill cmbUserName.
        /// </summary>
        public Hashtable ht;
        /// <summary>
        /// Kept in step with cbRemberPwd by its CheckedChanged handler, so when LoadThread sets the
        /// box it also sets this field.
        /// </summary>
        public bool isRemPwd = false;//判断是否记住密码 默认不记住
        public bool isAutoLogin = false;//是否自动登录  默认不保存
        public EncryptionDecryption encryDecry;
        /// <summary>
        /// In this class only its Key bytes are used; they are turned into an ASCII string and
        /// passed as the key to Encrypt and Decrypt.
        /// </summary>
        public DESCryptoServiceProvider key;
        /// <summary>
        /// Eight bytes, the size a DES key needs; LoadThread copies it into key.Key.
        /// </summary>
        public static byte[] DESIV = { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 };  //必须为8Byte，也就是64bit
        private ToolTip toolTip1;
        
        /// <summary>
        /// Created in LoadThread; LoginSubmit needs it to save the account, so LoadThread must run
        /// first.
        /// </summary>
        public OperateUserInfo operateUserInfo;
        private ControlLib.cComboBox cmbUserName;
        private ControlLib.cTextbox txtPwd;
        private System.Windows.Forms.SplitContainer spCLogin;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.PictureBox pbMin;
        private System.Windows.Forms.Label labTitle;
        private ControlLib.cCheckBox cbRemberPwd;
        private System.Windows.Forms.Label labRecivePwd;
        private System.Windows.Forms.Label labReg;
        private ControlLib.cCheckBox cbAutoLogin;
        private ControlLib.cButton btnLogin;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only builds the controls; the registry and the user folder are read later, in the Load
        /// handler.
        /// </summary>
        public Login()
        {
            InitializeComponent();
           
            
        }


        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// SC_MOVE + HTCAPTION = 0xF010 + 0x0002 = 0xF012, the move command that
        /// spCLogin_Panel1_MouseDown sends so that dragging the top panel moves the window the way
        /// a caption bar would.
        /// </summary>
        public static int WM_SYSCOMMAND = 0x0112;
        public static int SC_MOVE = 0xF010;
        public static int HTCAPTION = 0x0002;

        //初始化控件
        public void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =null;
            this.components = new System.ComponentModel.Container();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbUserName = new ControlLib.cComboBox();
            this.txtPwd = new ControlLib.cTextbox(this.components);
            this.spCLogin = new System.Windows.Forms.SplitContainer();
            this.labTitle = new System.Windows.Forms.Label();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.pbMin = new System.Windows.Forms.PictureBox();
            this.btnLogin = new ControlLib.cButton(this.components);
            this.cbAutoLogin = new ControlLib.cCheckBox();
            this.cbRemberPwd = new ControlLib.cCheckBox();
            this.labRecivePwd = new System.Windows.Forms.Label();
            this.labReg = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.spCLogin.Panel1.SuspendLayout();
            this.spCLogin.Panel2.SuspendLayout();
            this.spCLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(135, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "账号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(135, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "密码";
            // 
            // cmbUserName
            // 
            this.cmbUserName.FormattingEnabled = true;
            this.cmbUserName.Location = new System.Drawing.Point(194, 87);
            this.cmbUserName.Name = "cmbUserName";
            this.cmbUserName.Size = new System.Drawing.Size(162, 20);
            this.cmbUserName.TabIndex = 17;
            // 
            // txtPwd
            // 
            this.txtPwd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(138)))), ((int)(((byte)(185)))));
            this.txtPwd.HotColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(138)))), ((int)(((byte)(185)))));
            this.txtPwd.Location = new System.Drawing.Point(194, 125);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.outerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(201)))), ((int)(((byte)(232)))));
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(162, 21);
            this.txtPwd.TabIndex = 18;
            // 
            // spCLogin
            // 
            this.spCLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spCLogin.IsSplitterFixed = true;
            this.spCLogin.Location = new System.Drawing.Point(0, 0);
            this.spCLogin.Name = "spCLogin";
            this.spCLogin.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spCLogin.Panel1
            // 
            this.spCLogin.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("spCLogin.Panel1.BackgroundImage")));
            this.spCLogin.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.spCLogin.Panel1.Controls.Add(this.labTitle);
            this.spCLogin.Panel1.Controls.Add(this.pbClose);
            this.spCLogin.Panel1.Controls.Add(this.pbMin);
            this.spCLogin.Panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.spCLogin_Panel1_MouseDown);
            // 
            // spCLogin.Panel2
            // 
            this.spCLogin.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("spCLogin.Panel2.BackgroundImage")));
            this.spCLogin.Panel2.Controls.Add(this.btnLogin);
            this.spCLogin.Panel2.Controls.Add(this.cbAutoLogin);
            this.spCLogin.Panel2.Controls.Add(this.cbRemberPwd);
            this.spCLogin.Panel2.Controls.Add(this.labRecivePwd);
            this.spCLogin.Panel2.Controls.Add(this.labReg);
            this.spCLogin.Panel2.Controls.Add(this.txtPwd);
            this.spCLogin.Panel2.Controls.Add(this.cmbUserName);
            this.spCLogin.Panel2.Controls.Add(this.label1);
            this.spCLogin.Panel2.Controls.Add(this.label2);
            this.spCLogin.Size = new System.Drawing.Size(459, 293);
            this.spCLogin.SplitterDistance = 28;
            this.spCLogin.SplitterWidth = 1;
            this.spCLogin.TabIndex = 19;
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(3, 6);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(152, 16);
            this.labTitle.TabIndex = 2;
            this.labTitle.Text = "星河一键通";
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbClose.BackgroundImage")));
            this.pbClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbClose.Location = new System.Drawing.Point(434, 4);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(22, 21);
            this.pbClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbClose.TabIndex = 1;
            this.pbClose.TabStop = false;
            this.toolTip1.SetToolTip(this.pbClose, "关闭");
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // pbMin
            // 
            this.pbMin.BackColor = System.Drawing.Color.Transparent;
            this.pbMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbMin.BackgroundImage")));
            this.pbMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbMin.Location = new System.Drawing.Point(407, 4);
            this.pbMin.Name = "pbMin";
            this.pbMin.Size = new System.Drawing.Size(22, 21);
            this.pbMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMin.TabIndex = 0;
            this.pbMin.TabStop = false;
            this.toolTip1.SetToolTip(this.pbMin, "最小化");
            this.pbMin.Click += new System.EventHandler(this.pbMin_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.BackgroundColorTrue = true;
            this.btnLogin.ImageLeftWidth = 25;
            this.btnLogin.Location = new System.Drawing.Point(284, 205);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 25);
            this.btnLogin.TabIndex = 23;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // cbAutoLogin
            // 
            this.cbAutoLogin.AutoSize = true;
            this.cbAutoLogin.BackColor = System.Drawing.Color.Transparent;
            this.cbAutoLogin.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(161)))), ((int)(((byte)(224)))));
            this.cbAutoLogin.ForeColor = System.Drawing.Color.White;
            this.cbAutoLogin.Location = new System.Drawing.Point(284, 161);
            this.cbAutoLogin.Name = "cbAutoLogin";
            this.cbAutoLogin.Size = new System.Drawing.Size(72, 16);
            this.cbAutoLogin.TabIndex = 22;
            this.cbAutoLogin.Text = "自动登录";
            this.cbAutoLogin.UseVisualStyleBackColor = false;
            this.cbAutoLogin.CheckedChanged += new System.EventHandler(this.cbAutoLogin_CheckedChanged);
            // 
            // cbRemberPwd
            // 
            this.cbRemberPwd.AutoSize = true;
            this.cbRemberPwd.BackColor = System.Drawing.Color.Transparent;
            this.cbRemberPwd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(161)))), ((int)(((byte)(224)))));
            this.cbRemberPwd.ForeColor = System.Drawing.Color.White;
            this.cbRemberPwd.Location = new System.Drawing.Point(194, 162);
            this.cbRemberPwd.Name = "cbRemberPwd";
            this.cbRemberPwd.Size = new System.Drawing.Size(72, 16);
            this.cbRemberPwd.TabIndex = 21;
            this.cbRemberPwd.Text = "记住密码";
            this.cbRemberPwd.UseVisualStyleBackColor = false;
            this.cbRemberPwd.CheckedChanged += new System.EventHandler(this.cbRemberPwd_CheckedChanged);
            // 
            // labRecivePwd
            // 
            this.labRecivePwd.BackColor = System.Drawing.Color.Transparent;
            this.labRecivePwd.Font = new System.Drawing.Font("黑体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labRecivePwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.labRecivePwd.Image = ((System.Drawing.Image)(resources.GetObject("labRecivePwd.Image")));
            this.labRecivePwd.Location = new System.Drawing.Point(369, 125);
            this.labRecivePwd.Name = "labRecivePwd";
            this.labRecivePwd.Size = new System.Drawing.Size(78, 21);
            this.labRecivePwd.TabIndex = 20;
            this.labRecivePwd.MouseLeave += new System.EventHandler(this.labRecivePwd_MouseLeave);
            this.labRecivePwd.Click += new System.EventHandler(this.labRecivePwd_Click);
            this.labRecivePwd.MouseEnter += new System.EventHandler(this.labRecivePwd_MouseEnter);
            // 
            // labReg
            // 
            this.labReg.BackColor = System.Drawing.Color.Transparent;
            this.labReg.Font = new System.Drawing.Font("黑体", 10F);
            this.labReg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.labReg.Image = ((System.Drawing.Image)(resources.GetObject("labReg.Image")));
            this.labReg.Location = new System.Drawing.Point(369, 86);
            this.labReg.Name = "labReg";
            this.labReg.Size = new System.Drawing.Size(78, 23);
            this.labReg.TabIndex = 19;
            this.labReg.MouseLeave += new System.EventHandler(this.labReg_MouseLeave);
            this.labReg.Click += new System.EventHandler(this.labReg_Click);
            this.labReg.MouseEnter += new System.EventHandler(this.labReg_MouseEnter);
            // 
            // Login
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 293);
            this.Controls.Add(this.spCLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new System.EventHandler(this.Login_Load);
            this.spCLogin.Panel1.ResumeLayout(false);
            this.spCLogin.Panel1.PerformLayout();
            this.spCLogin.Panel2.ResumeLayout(false);
            this.spCLogin.Panel2.PerformLayout();
            this.spCLogin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            this.ResumeLayout(false);

        }
        //窗口加载事件 读取配置信息
        
        private void Login_Load(object sender, EventArgs e)
        {
            // All loading runs synchronously here on the UI thread; no thread is started.
            LoadThread();
        }
        private void LoadThread()
        {
            int index = -1;
            int i = -1;
            string strRemPwd = null;
            string strAutoLogin = null;
            string userName = null;

            encryDecry = new EncryptionDecryption();

            key = (DESCryptoServiceProvider)(DES.Create());
            //创建默认密钥
            key.Key = Login.DESIV;
            userID = -1;
            i = index = -1;
            
            //是否自动登录
            strAutoLogin = util.StrUtils.getPropertiesReg(CommonData.strReg, "isAutoLogin");
            //是否记住密码
            strRemPwd = util.StrUtils.getPropertiesReg(CommonData.strReg, "isRemPwd");
            userName = util.StrUtils.getPropertiesReg(CommonData.strReg, "userName");
            // An empty registry value leaves the box unchecked. Any other text must read True or
            // False, or bool.Parse throws here, outside the try below. Checking the box runs
            // cbAutoLogin_CheckedChanged, which sets isAutoLogin and also checks cbRemberPwd.
            if (strAutoLogin != "")
            {
                this.cbAutoLogin.Checked = bool.Parse(strAutoLogin);
            }
            // When auto-login was saved, the window is hidden while LoadThread goes on to submit.
            if (cbAutoLogin.Checked)
            {
                this.Visible = false;
            }
            else
            {
                this.Visible = true;
            }
            if (strRemPwd != "")
            {
                this.cbRemberPwd.Checked = bool.Parse(strRemPwd);
            }
            operateUserInfo = new OperateUserInfo();
            this.ht = operateUserInfo.getUserInfo(Application.StartupPath + "\\user\\");

            // i starts at -1 and is raised before the match test, so it equals each key's position
            // in the list. With keys listed as A, B, C and the saved name B, index ends at 1.
            // Hashtable keys do not come back in insertion order, so the positions can differ from
            // the order in which accounts were saved.
            foreach (object item in ht.Keys)
            {

                this.cmbUserName.Items.Add(item);
                i++;
                if (item.Equals(userName))
                {
                    index = i;
                }

            }

            try
            {
                // index stays -1 when the saved name is not among the keys, and then nothing is
                // selected.
                if (index >= 0)
                {
                    this.cmbUserName.SelectedIndex = index;
                }

                // ht returns null when the combo text is not a key; ToString then throws, and the
                // empty catch skips the rest, including auto-login.
                if (isRemPwd)
                {
                    if (ht.Count > 0)
                    {
                        this.txtPwd.Text = encryDecry.Decrypt(ht[this.cmbUserName.Text].ToString(), System.Text.Encoding.ASCII.GetString(key.Key));
                    }
                }
                // Runs the same submit as the button, with the name and password just filled in.
                if (isAutoLogin)
                {
                    LoginSubmit();//登录
                }
            }
            catch (System.Exception)
            {
            }
            
        }

        private void btnSub_Click(object sender, EventArgs e)
        {

             
        }
        /// <summary>
        /// 主面板线程
        /// </summary>
        public void ThreadMain()
        {
            Thread t=null;
            // The 500 ms sleep blocks whichever thread calls this; when called from LoginSubmit,
            // that is the UI thread.
            Thread.Sleep(500);

            //第二个线程开始执行
             t = new Thread(new ThreadStart(this.RunMrcMain));
            // A new Thread is a foreground thread by default, so the process stays alive while the
            // dialog shown on it is open.
            t.Start();
        }
        /// <summary>
        /// 调用主面板
        /// </summary>
        public void RunMrcMain()
        {
            DynamicFlash dMain=null;
            dMain = new DynamicFlash();
            dMain.ShowDialog();
           
        }
       /// <summary>
        /// 检测在线更新
       /// </summary>
       /// <returns></returns>
        public int LiveUpdata()
        {
            // Returns the value from CheckLiveUpdata, except that 1 becomes 0 when the user
            // declines; after an accepted update it stays 1 once the updater exits.
            int result = -1;
            Process proc = null;
            CheckUpData cUpdata = null;
            cUpdata = new CheckUpData();
            try
            {
                
                result = cUpdata.CheckLiveUpdata();
                if (result == 1)
                {
                    DialogResult answer = MessageBox.Show("有最新版本,是否更新?", "提示", MessageBoxButtons.OKCancel);
                    if (answer == DialogResult.OK)
                    {
                        // Starts the updater from the startup folder and blocks until it exits.
                        proc = Process.Start(System.Windows.Forms.Application.StartupPath + "\\LiveUpdate.exe", "/s/v/qn");
                        proc.WaitForExit();
                    }
                    else
                    {
                        result = 0;//继续使用旧版
                    }
                }

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                
             }
            return result;
        }
        /// <summary>
        /// 登录事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbLogin_Click(object sender, EventArgs e)
        {
            btnSub_Click(sender, e);
        }

        private void pbLogin_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void pbLogin_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void pbRegister_Click(object sender, EventArgs e)
        {
            Registe rf = null;
            rf = new Registe();
            rf.ShowInTaskbar = false;
            rf.Owner = this;
            // Once the dialog closes, Register_FormClosed reactivates this form and selects the
            // password text.
            rf.FormClosed += new FormClosedEventHandler(Register_FormClosed);

            rf.ShowDialog();
            if (cbAutoLogin.Text != "")
            {
                txtPwd.Focus();
            }
        }

        private void pbRegister_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;

        }
        private void pbRegister_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        public void BaiduThread()
        {
            Thread myThread = null;
            ThreadStart myThreadStart = null;
            // BaiduGetCookie runs on its own thread, so the caller does not wait for it.
            myThreadStart = new ThreadStart(BaiduGetCookie);

            myThread = new Thread(myThreadStart);
            myThread.Start();
        }
        public void BaiduGetCookie()
        {
            BaiduCookie baiduCook = null;
            baiduCook = new BaiduCookie();
            baiduCook.GetCookie();

        }

        private void lnkabReg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Environment.Exit(0);
        }
        private void Register_FormClosed(object sender, FormClosedEventArgs e)
        {

            // Activate brings this form back to the front after the owned dialog closes; selecting
            // all the password text lets typing replace it.
            this.Activate();
            this.txtPwd.Focus();

            txtPwd.SelectAll();
        }
       

        private void lnbPwd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ManagerUser mUser = null;
            
            string uName = null;
            mUser = null;
            // The trimmed combo text goes as it is into the aname query value of the recovery page
            // address; an empty name sends an empty value.
            uName = this.cmbUserName.Text.Trim();
            mUser = new ManagerUser();
            mUser.user = this.user;
            mUser.Text = "找回密码";
            mUser.labTitle.Text = "找回密码";
            mUser.webBrowser1.Navigate(string.Format(CommonData.sHttp + "/member/register/forgetPWDAction.do?type=a&actionType=load&aname={0}", uName));
            mUser.ShowInTaskbar = false;
            mUser.ShowDialog();

        }

        private void spCLogin_Panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // The mouse capture is released first so that the system can take over the drag
            // started by the move command.
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);

        }
        //用户注册
        private void labReg_Click(object sender, EventArgs e)
        {
            Registe rf = null;
            rf = new Registe();
            rf.ShowInTaskbar = false;
            rf.Owner = this;
            rf.FormClosed += new FormClosedEventHandler(Register_FormClosed);

            rf.ShowDialog();
            if (cbAutoLogin.Text != "")
            {
                txtPwd.Focus();
            }
        }

        private void labRecivePwd_Click(object sender, EventArgs e)
        {
            ManagerUser mUser = null;

            string uName = null;
            mUser = null;
            // Same recovery flow as lnbPwd_LinkClicked: the trimmed name fills aname in the
            // address loaded into the dialog's browser.
            uName = this.cmbUserName.Text.Trim();
            mUser = new ManagerUser();
            mUser.user = this.user;
            mUser.Text = "找回密码";
            mUser.labTitle.Text = "找回密码";
            mUser.webBrowser1.Navigate(string.Format(CommonData.sHttp + "/member/register/forgetPWDAction.do?type=a&actionType=load&aname={0}", uName));
            mUser.ShowInTaskbar = false;
            mUser.ShowDialog();

        }

        private void labReg_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void labReg_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void labRecivePwd_MouseEnter(object sender, EventArgs e)
        {
            
            this.Cursor = Cursors.Hand;
        }

        private void labRecivePwd_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void pbMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void pbClose_Click(object sender, EventArgs e)
        {
            // Ends the whole process, not just this form, including any thread started by
            // ThreadMain or BaiduThread.
            Environment.Exit(0);
        }
        //登录方法
        private void LoginSubmit()
        {
            string paraUrl, postURL;
            string status = null;
            postURL = null;
            int logstate = 1; ;

            HttpWebData hData;
            string postCode;
            ValueType _user;
            sUser sUser;
            string[] ipAddress = null;

            postCode = null;
            paraUrl = null;
            hData = null;
            logstate = 1;
            // Here status holds the trimmed user name, postURL the trimmed password, and paraUrl
            // the message chosen below.
            status = cmbUserName.Text.Trim();
            postURL = txtPwd.Text.Trim();

            ipAddress = new string[2];

            // The password is sent as lowercase hex MD5, 32 hex digits;
            // HashPasswordForStoringInConfigFile returns uppercase hex, so ToLower is applied.
            postCode = FormsAuthentication.HashPasswordForStoringInConfigFile(postURL, "MD5").ToString().ToLower();

            paraUrl = "";
            //用户验证
            if (status == null || status == "")
            {
                // Only a blank name or a blank password stops here, before any network call.
                CYMessageBox.Show("请输入用户名！", "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Alert);
                cmbUserName.Focus();
            }
            else if (postURL == null || postURL == "")
            {
                CYMessageBox.Show("请输入密码！", "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Alert);
                txtPwd.Focus();
            }
            else
            {
                hData = new HttpWebData();
                sUser = new sUser();
                // user is first set to an empty sUser so it is not null if Login throws.
                _user = sUser;
                user = _user;
                try
                {
                    // A null logstate counts as 1, a failure. If Login throws, or returns null so
                    // that the unboxing below throws, the empty catch leaves logstate at 1 and the
                    // failure message is shown.
                    user = hData.Login(status, postCode);
                    if (user != null)
                    {
                        logstate = int.Parse(((sUser)user).logstate == null ? "1" : ((sUser)user).logstate);
                    }
                    CommonData.loginidstring = ((sUser)user).loginidstring;
                }
                catch (System.Exception)
                {

                }
                // Codes from -6 to 1 map to a message; any other code leaves paraUrl empty, so an
                // empty message box is shown.
                switch (logstate)
                {
                    case -6:
                        paraUrl = "请检查网络连接!";
                        break;
                    case -5:
                        paraUrl = "服务器连接错误!请稍候再试!";
                        break;
                    case -4:
                        paraUrl = "该账户尚未激活!请登录注册邮箱激活!";
                        break;
                    case -3:
                        paraUrl = "该用户账户信息有效期有误!";
                        break;
                    case -2:
                        paraUrl = "用户名或者密码错误!";
                        break;
                    case -1:
                        paraUrl = "该用户不在有效期!";
                        break;
                    case 0:
                        paraUrl = "登录成功!";
                        break;
                    case 1:
                        paraUrl = "登录失败!";
                        break;
                    default:
                        break;
                }


                // Both 0 and -1 are handled as a login; for -1 a message is chosen but not shown
                // here.
                if (logstate == 0 || logstate == -1)
                {

                    // These values are what LoadThread reads back on the next start.
                    StrUtils.setPropertiesReg(CommonData.strReg, "isAutoLogin", isAutoLogin.ToString());
                    StrUtils.setPropertiesReg(CommonData.strReg, "isRemPwd", isRemPwd.ToString());
                    StrUtils.setPropertiesReg(CommonData.strReg, "userName", status.ToString());
                    //存留用户信息
                    if (!isRemPwd)
                    {
                        // When the password is not remembered, an empty string is encrypted and
                        // saved, so the account stays in the list without a password.
                        postURL = "";
                    }
                    postURL = encryDecry.Encrypt(postURL, System.Text.Encoding.ASCII.GetString(key.Key));
                    operateUserInfo.saveUserInfo(false, Application.StartupPath + "\\user\\", status, postURL);
                    //得到当前用户ID

                    userID = int.Parse(((sUser)user).aid);
                    // Setting DialogResult closes the form if it was shown with ShowDialog;
                    // ThreadMain then starts the main panel.
                    this.DialogResult = DialogResult.OK;
                    this.ThreadMain();
                   

                }
                else
                {
                    CYMessageBox.Show(paraUrl, "提示", CYMessageBox.CYButtons.OK, CYMessageBox.CYIcon.Alert);

                }
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            LoginSubmit();
        }

        private void cbRemberPwd_CheckedChanged(object sender, EventArgs e)
        {
            isRemPwd = ((cCheckBox)sender).Checked;
        }

        private void cbAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            
            isAutoLogin = ((cCheckBox)sender).Checked;
            // Turning auto-login on also ticks remember-password, so a password is saved for the
            // next automatic submit; turning it off leaves that box as it is.
            if (isAutoLogin)
            {
                cbRemberPwd.Checked = true;
            }

            
        }

        private void button1_Click(object sender, EventArgs e)
        {

           
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing also frees components, which holds txtPwd, btnLogin and toolTip1; the
            // finally makes base.Dispose run even if that throws.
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
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
