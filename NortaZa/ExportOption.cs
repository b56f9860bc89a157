/*
 * Shows a borderless dialog where the user picks which documents to export, and records the choice
 * in public fields instead of a dialog result. Three radio buttons in groupBox1 and two in
 * gbAdvance each write a code into intCheckOption when they become checked. The inner pair can
 * only be used while rbOther is checked. The two buttons set isSubmit or isCancel and close the
 * form. The closing handler marks every other close as a cancel, so after a close exactly one of
 * the two flags is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NortaZa
{
    /// <summary>
    /// 导出选项
    /// @Version   :1.2
    /// @Date      :2009-8-10
    /// </summary>
    public class ExportOption : Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbAdvance;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbAll;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbAllCheck;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbFalse;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbTrue;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rbOther;
        private System.Windows.Forms.Label label1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSubmit;

        public ExportOption() {
            InitializeComponent();
        }

        /// <summary>
        /// The default Checked states of rbAllCheck and rbTrue are set before their handlers are
        /// attached, so those handlers do not run here.
        /// </summary>
        public void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbOther = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.gbAdvance = new System.Windows.Forms.GroupBox();
            this.rbFalse = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rbTrue = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rbAll = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rbAllCheck = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCanel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSubmit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.groupBox1.SuspendLayout();
            this.gbAdvance.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbOther);
            this.groupBox1.Controls.Add(this.gbAdvance);
            this.groupBox1.Controls.Add(this.rbAll);
            this.groupBox1.Controls.Add(this.rbAllCheck);
            this.groupBox1.Location = new System.Drawing.Point(37, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(235, 168);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // rbOther
            // 
            this.rbOther.AutoSize = true;
            this.rbOther.Location = new System.Drawing.Point(41, 64);
            this.rbOther.Name = "rbOther";
            this.rbOther.Size = new System.Drawing.Size(71, 16);
            this.rbOther.TabIndex = 3;
            this.rbOther.Text = "其他方式";
            this.rbOther.CheckedChanged += new System.EventHandler(this.rbOther_CheckedChanged);
            // 
            // gbAdvance
            // 
            this.gbAdvance.Controls.Add(this.rbFalse);
            this.gbAdvance.Controls.Add(this.rbTrue);
            this.gbAdvance.Enabled = false;
            this.gbAdvance.Location = new System.Drawing.Point(30, 86);
            this.gbAdvance.Name = "gbAdvance";
            this.gbAdvance.Size = new System.Drawing.Size(183, 71);
            this.gbAdvance.TabIndex = 2;
            this.gbAdvance.TabStop = false;
            this.gbAdvance.Text = "正/负面";
            // 
            // rbFalse
            // 
            this.rbFalse.AutoSize = true;
            this.rbFalse.Location = new System.Drawing.Point(12, 42);
            this.rbFalse.Name = "rbFalse";
            this.rbFalse.Size = new System.Drawing.Size(71, 16);
            this.rbFalse.TabIndex = 3;
            this.rbFalse.TabStop = true;
            this.rbFalse.Text = "负面文件";
            this.rbFalse.CheckedChanged += new System.EventHandler(this.rbFalse_CheckedChanged);
            // 
            // rbTrue
            // 
            this.rbTrue.AutoSize = true;
            this.rbTrue.Checked = true;
            this.rbTrue.Location = new System.Drawing.Point(12, 20);
            this.rbTrue.Name = "rbTrue";
            this.rbTrue.Size = new System.Drawing.Size(83, 16);
            this.rbTrue.TabIndex = 2;
            this.rbTrue.TabStop = true;
            this.rbTrue.Text = "非负面文件";
            this.rbTrue.CheckedChanged += new System.EventHandler(this.rbTrue_CheckedChanged);
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(41, 42);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(71, 16);
            this.rbAll.TabIndex = 1;
            this.rbAll.Text = "所有文件";
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // rbAllCheck
            // 
            this.rbAllCheck.AutoSize = true;
            this.rbAllCheck.Checked = true;
            this.rbAllCheck.Location = new System.Drawing.Point(41, 20);
            this.rbAllCheck.Name = "rbAllCheck";
            this.rbAllCheck.Size = new System.Drawing.Size(71, 16);
            this.rbAllCheck.TabIndex = 0;
            this.rbAllCheck.TabStop = true;
            this.rbAllCheck.Text = "所选文件";
            this.rbAllCheck.CheckedChanged += new System.EventHandler(this.rbAllCheck_CheckedChanged);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(4, 188);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 1);
            this.label1.TabIndex = 1;
            // 
            // btnCanel
            // 
            this.btnCanel.Location = new System.Drawing.Point(171, 197);
            this.btnCanel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCanel.Name = "btnCanel";
            this.btnCanel.Size = new System.Drawing.Size(75, 32);
            this.btnCanel.TabIndex = 2;
            this.btnCanel.Values.Text = "取 消";
            this.btnCanel.Click += new System.EventHandler(this.btnCanel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(62, 197);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 32);
            this.btnSubmit.TabIndex = 3;
            this.btnSubmit.Text = "确 定";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // ExportOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.CancelButton = this.btnCanel;
            this.ClientSize = new System.Drawing.Size(309, 232);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnCanel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "ExportOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导出";
            this.Load += new System.EventHandler(this.ExportOption_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ExportOption_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbAdvance.ResumeLayout(false);
            this.gbAdvance.PerformLayout();
            this.ResumeLayout(false);

        }
        #region 清除对象
        private void DisposeComponents() {
            if (this.components != null) {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// The container is disposed inside a try so that base.Dispose still runs if that throws;
        /// when disposing is false, only the base is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    DisposeComponents();
                } finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
        #endregion

        #region 变量声明
        /// <summary>
        /// 输入项
        /// 0：导出所选
        /// 1：全部导出
        /// 2：正一
        /// 3：负一        
        /// </summary>
        public int intCheckOption;
        /// <summary>
        /// 取消按钮的状态
        /// </summary>
        public bool isCancel;
        /// <summary>
        /// 确定按钮状态
        /// </summary>
        public bool isSubmit;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        public System.ComponentModel.Container components = null;
        #endregion        
        private void ExportOption_Load(object sender, EventArgs e) {
            //初始化
            intCheckOption = 0;
            isCancel = false;
            isSubmit = false;
        }

        /// <summary>
        /// btnCanel is also the form's CancelButton, so pressing Escape runs this handler too.
        /// </summary>
        private void btnCanel_Click(object sender, EventArgs e) {
            isCancel = true;
            this.Close();
        }

        private void btnSubmit_Click(object sender, EventArgs e) {
            isSubmit = true;
            this.Close();
        }
        /// <summary>
        /// 所选文件
        /// @Version   :1.2
        /// @Date      :2009-8-13
        /// </summary>        
        private void rbAllCheck_CheckedChanged(object sender, EventArgs e) {
            // CheckedChanged fires on both checking and unchecking, so only the newly checked
            // button writes its code.
            if (this.rbAllCheck.Checked) {
                this.intCheckOption = 0;
            }
        }

        /// <summary>
        /// 全部文件
        /// @Version   :1.2
        /// @Date      :2009-8-13
        /// </summary>        
        private void rbAll_CheckedChanged(object sender, EventArgs e) {
            if (this.rbAll.Checked) {
                this.intCheckOption = 1;
            }
        }

        /// <summary>
        /// 非负面文件
        /// @Version   :1.2
        /// @Date      :2009-8-13
        /// </summary>        
        private void rbTrue_CheckedChanged(object sender, EventArgs e) {
            // rbTrue and rbFalse sit in gbAdvance, a separate container, so they keep their own
            // state while an outer button is checked.
            if (this.rbTrue.Checked) {
                this.intCheckOption = 2;
            }
        }

        /// <summary>
        /// 负面文件
        /// @Version   :1.2
        /// @Date      :2009-8-13
        /// </summary>        
        private void rbFalse_CheckedChanged(object sender, EventArgs e) {
            if (this.rbFalse.Checked) {
                this.intCheckOption = 3;
            }
        }

        /// <summary>
        /// 其他方式
        /// @Version   :1.2
        /// @Date      :2009-8-13
        /// </summary>        
        private void rbOther_CheckedChanged(object sender, EventArgs e) {
            if (this.rbOther.Checked) {
                // The code comes from whichever inner button is already checked: it is 2 with the
                // default rbTrue and 3 after rbFalse was picked.
                this.intCheckOption = this.rbFalse.Checked ? 3 : 2;
                this.gbAdvance.Enabled = true;
            } else {
                // This branch leaves intCheckOption alone, so the code written by the newly
                // checked outer button stands whatever order the two events arrive in.
                this.gbAdvance.Enabled = false;
            }
        }

        /// <summary>
        /// 关闭
        /// @Version   :1.2
        /// @Date      :2009-8-13
        /// </summary>        
        private void ExportOption_FormClosed(object sender, FormClosedEventArgs e) {            
            // Closing the form any way other than the submit button counts as a cancel.
            if (!this.isSubmit) {
                this.isCancel = true;
            }
        }
    }
}
