/*
 * Collects a subscription from the form fields into an sCustoms record and sends it with userID
 * through HttpWebData.InsertData. On a non-negative result it adds the name to lbCustoms. The two
 * period radio buttons clear each other, and Custom_Load sets the frequency and date formats that
 * the submit handler relies on. userID should be set before the Add button is clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace NortaZa
{
    public partial class Custom : Form
    {
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtNews;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonListBox lbCustoms;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSub;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpStartTime;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker dtpEndTime;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbCustom;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbAllTime;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cbSelectTime;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtSite;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private System.Windows.Forms.RadioButton radContent;
        private System.Windows.Forms.RadioButton radTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox1;
        private System.Windows.Forms.Label label5;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtOtherWords;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;

        private System.ComponentModel.IContainer components = null;
        public int userID = -1;//定制的用户ID，由打开本窗口者设置

        public Custom()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Custom));
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtNews = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lbCustoms = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.btnSub = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.dtpStartTime = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.dtpEndTime = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.rbCustom = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.rbAllTime = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.cbSelectTime = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtSite = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.radContent = new System.Windows.Forms.RadioButton();
            this.radTitle = new System.Windows.Forms.RadioButton();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtOtherWords = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectTime)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(24, 36);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(68, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "定制名称:";
            // 
            // txtNews
            // 
            this.txtNews.Location = new System.Drawing.Point(102, 36);
            this.txtNews.Name = "txtNews";
            this.txtNews.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.SparkleOrange;
            this.txtNews.Size = new System.Drawing.Size(220, 23);
            this.txtNews.TabIndex = 1;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(24, 278);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(68, 20);
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Values.Text = "已  定  制:";
            // 
            // lbCustoms
            // 
            this.lbCustoms.Location = new System.Drawing.Point(102, 278);
            this.lbCustoms.Name = "lbCustoms";
            this.lbCustoms.Size = new System.Drawing.Size(313, 141);
            this.lbCustoms.TabIndex = 3;
            // 
            // btnSub
            // 
            this.btnSub.Location = new System.Drawing.Point(337, 31);
            this.btnSub.Name = "btnSub";
            this.btnSub.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.btnSub.Size = new System.Drawing.Size(59, 25);
            this.btnSub.TabIndex = 4;
            this.btnSub.Values.Text = "添加";
            this.btnSub.Click += new System.EventHandler(this.btnSub_Click);
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(139, 139);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(118, 21);
            this.dtpStartTime.TabIndex = 10;
            this.dtpStartTime.Visible = false;
            this.dtpStartTime.ValueChanged += new System.EventHandler(this.dtpStartTime_ValueChanged);
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(293, 138);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(118, 21);
            this.dtpEndTime.TabIndex = 11;
            this.dtpEndTime.Visible = false;
            this.dtpEndTime.ValueChanged += new System.EventHandler(this.stpEndTime_ValueChanged);
            // 
            // rbCustom
            // 
            this.rbCustom.Location = new System.Drawing.Point(97, 140);
            this.rbCustom.Name = "rbCustom";
            this.rbCustom.Size = new System.Drawing.Size(36, 20);
            this.rbCustom.TabIndex = 12;
            this.rbCustom.Values.Text = "或";
            this.rbCustom.Visible = false;
            this.rbCustom.CheckedChanged += new System.EventHandler(this.rbCustom_CheckedChanged);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(263, 140);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(24, 20);
            this.kryptonLabel3.TabIndex = 13;
            this.kryptonLabel3.Values.Text = "到";
            this.kryptonLabel3.Visible = false;
            // 
            // rbAllTime
            // 
            this.rbAllTime.Checked = true;
            this.rbAllTime.Location = new System.Drawing.Point(98, 110);
            this.rbAllTime.Name = "rbAllTime";
            this.rbAllTime.Size = new System.Drawing.Size(18, 12);
            this.rbAllTime.TabIndex = 14;
            this.rbAllTime.Values.Text = "";
            this.rbAllTime.CheckedChanged += new System.EventHandler(this.rbAllTime_CheckedChanged);
            // 
            // cbSelectTime
            // 
            this.cbSelectTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelectTime.DropDownWidth = 121;
            this.cbSelectTime.Items.AddRange(new object[] {
            "每天",
            "每周",
            "每月"});
            this.cbSelectTime.Location = new System.Drawing.Point(122, 110);
            this.cbSelectTime.Name = "cbSelectTime";
            this.cbSelectTime.Size = new System.Drawing.Size(135, 23);
            this.cbSelectTime.TabIndex = 15;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(24, 181);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(68, 20);
            this.kryptonLabel4.TabIndex = 16;
            this.kryptonLabel4.Values.Text = "指定网站:";
            // 
            // txtSite
            // 
            this.txtSite.Location = new System.Drawing.Point(102, 181);
            this.txtSite.Name = "txtSite";
            this.txtSite.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.SparkleOrange;
            this.txtSite.Size = new System.Drawing.Size(308, 23);
            this.txtSite.TabIndex = 17;
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(102, 206);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(103, 20);
            this.kryptonLabel5.TabIndex = 18;
            this.kryptonLabel5.Values.Text = "例如：news.example";
            // 
            // radContent
            // 
            this.radContent.AutoSize = true;
            this.radContent.BackColor = System.Drawing.Color.Transparent;
            this.radContent.Location = new System.Drawing.Point(165, 245);
            this.radContent.Name = "radContent";
            this.radContent.Size = new System.Drawing.Size(47, 16);
            this.radContent.TabIndex = 20;
            this.radContent.Text = "正文";
            this.radContent.UseVisualStyleBackColor = false;
            // 
            // radTitle
            // 
            this.radTitle.AutoSize = true;
            this.radTitle.BackColor = System.Drawing.Color.Transparent;
            this.radTitle.Checked = true;
            this.radTitle.Location = new System.Drawing.Point(102, 245);
            this.radTitle.Name = "radTitle";
            this.radTitle.Size = new System.Drawing.Size(47, 16);
            this.radTitle.TabIndex = 19;
            this.radTitle.TabStop = true;
            this.radTitle.Text = "标题";
            this.radTitle.UseVisualStyleBackColor = false;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(24, 113);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(68, 20);
            this.kryptonLabel6.TabIndex = 21;
            this.kryptonLabel6.Values.Text = "发送频率:";
            // 
            // kryptonCheckBox1
            // 
            this.kryptonCheckBox1.Checked = true;
            this.kryptonCheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.kryptonCheckBox1.Location = new System.Drawing.Point(293, 113);
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Size = new System.Drawing.Size(78, 20);
            this.kryptonCheckBox1.TabIndex = 22;
            this.kryptonCheckBox1.Values.Text = "邮件发送";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(24, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 26;
            this.label5.Text = "包含任意词:";
            // 
            // txtOtherWords
            // 
            this.txtOtherWords.Location = new System.Drawing.Point(102, 74);
            this.txtOtherWords.Name = "txtOtherWords";
            this.txtOtherWords.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.SparkleOrange;
            this.txtOtherWords.Size = new System.Drawing.Size(220, 23);
            this.txtOtherWords.TabIndex = 27;
            // 
            // Custom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(531, 480);
            this.Controls.Add(this.txtOtherWords);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.kryptonCheckBox1);
            this.Controls.Add(this.kryptonLabel6);
            this.Controls.Add(this.radContent);
            this.Controls.Add(this.radTitle);
            this.Controls.Add(this.kryptonLabel5);
            this.Controls.Add(this.txtSite);
            this.Controls.Add(this.kryptonLabel4);
            this.Controls.Add(this.cbSelectTime);
            this.Controls.Add(this.rbAllTime);
            this.Controls.Add(this.kryptonLabel3);
            this.Controls.Add(this.rbCustom);
            this.Controls.Add(this.dtpEndTime);
            this.Controls.Add(this.dtpStartTime);
            this.Controls.Add(this.btnSub);
            this.Controls.Add(this.lbCustoms);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.txtNews);
            this.Controls.Add(this.kryptonLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Custom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新闻定制";
            this.Load += new System.EventHandler(this.Custom_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
   
        private void Custom_Load(object sender, EventArgs e)
        {

            // Selecting index 0 means kt is never -1; with a DropDownList it stays 0, 1 or 2 for
            // the three frequencies.
            cbSelectTime.SelectedIndex = 0;
         
            // Both pickers use the Custom format, so this string controls what they show; it
            // matches the yyyy-MM-dd text sent in btnSub_Click.
            dtpStartTime.CustomFormat = "yyyy-MM-dd";
            dtpEndTime.CustomFormat = "yyyy-MM-dd";
           
        }

        private void rbAllTime_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing rbCustom fires its handler, but that handler does nothing while rbCustom is
            // unchecked, so the two handlers do not call each other back and forth.
            if (rbAllTime.Checked)
            {
              
                this.rbCustom.Checked = false;
            }
          
        }

        private void rbCustom_CheckedChanged(object sender, EventArgs e)
        {
            // The mirror of rbAllTime_CheckedChanged, which keeps at most one of the two period
            // buttons checked.
            if (rbCustom.Checked)
            {
                this.rbAllTime.Checked = false;
            }
        }

     
        private void stpEndTime_ValueChanged(object sender, EventArgs e)
        {
            
        }

        private void dtpStartTime_ValueChanged(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// 添加定制：经 HttpWebData.InsertData 交给服务器(先查余额，余额须达到 100)，成功后列入已定制
        /// </summary>
        private void btnSub_Click(object sender, EventArgs e)
        {
            sCustoms s_custom;
            int intResult;

            // A name that trims to empty stops here, before any request is made.
            if (txtNews.Text.Trim() == "")
            {
                MessageBox.Show("请输入定制名称!");
                txtNews.Focus();
                return;
            }
            s_custom = new sCustoms();
            s_custom.kt = cbSelectTime.SelectedIndex;
            s_custom.custom = txtNews.Text.Trim();
            s_custom.otherCustom = txtOtherWords.Text.Trim();
            // Both dates are sent only when rbCustom is checked; otherwise both are empty strings.
            s_custom.startTime = rbCustom.Checked ? dtpStartTime.Value.ToString("yyyy-MM-dd") : "";
            s_custom.endTime = rbCustom.Checked ? dtpEndTime.Value.ToString("yyyy-MM-dd") : "";
            s_custom.site = txtSite.Text.Trim();
            // 0 means match titles, which is the default because radTitle starts checked; 1 means
            // match content.
            s_custom.titleOrAll = radTitle.Checked ? 0 : 1;

            // With userID 7 the address ends in balance.jsp?userID=7, and the same id is also
            // passed as its own argument.
            intResult = new HttpWebData().InsertData(CommonData.sEngineHttp + "fenreza/data/balance.jsp?userID=" + userID, userID, s_custom);
            // -4 and -2 get their own messages and any other negative gets a general one. Zero or
            // more counts as success and adds the name again even if it is already listed.
            if (intResult == -4)
            {
                MessageBox.Show("余额不足!请充值!");
            }
            else if (intResult == -2)
            {
                MessageBox.Show("请检查网络连接!");
            }
            else if (intResult < 0)
            {
                MessageBox.Show("服务器连接错误!请稍候再试!");
            }
            else
            {
                lbCustoms.Items.Add(s_custom.custom);
            }
        }

     
    }
}
