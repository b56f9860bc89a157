/*
 * Shows a borderless, semi-transparent, topmost splash window centred on screen, with a spinning
 * LoadingProgress control and two labels. Load starts the spinner. A one-second timer polls
 * CommonData.bLoadComplete and closes the form once that flag is true. Each paint clips the window
 * to an ellipse the size of the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CSharpWin;
using System.Threading;

namespace NortaZa
{
    /// <summary>
    /// 动态的LoadingFlash.
    /// </summary>
    public class DynamicFlash : System.Windows.Forms.Form
    {
        private CSharpWin.LoadingProgress loadingProgress1;
        private System.Windows.Forms.Timer timer1;

        private System.Windows.Forms.Label labTools;
        private System.Windows.Forms.Label labWaite;

        private System.ComponentModel.IContainer components;

        public DynamicFlash()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.loadingProgress1 = new CSharpWin.LoadingProgress();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labTools = new System.Windows.Forms.Label();
            this.labWaite = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // loadingProgress1
            // 
            this.loadingProgress1.BaseColor = System.Drawing.Color.White;
            this.loadingProgress1.Location = new System.Drawing.Point(19, 12);
            this.loadingProgress1.Name = "loadingProgress1";
            this.loadingProgress1.Size = new System.Drawing.Size(114, 114);
            this.loadingProgress1.SpokeNumber = 30;
            this.loadingProgress1.Style = CSharpWin.LoadingProgressStyle.Stand;
            this.loadingProgress1.TabIndex = 0;
            this.loadingProgress1.Text = "loadingProgress1";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labTools
            // 
            this.labTools.AutoSize = true;
            this.labTools.ForeColor = System.Drawing.Color.Blue;
            this.labTools.Location = new System.Drawing.Point(38, 54);
            this.labTools.Name = "labTools";
            this.labTools.Size = new System.Drawing.Size(77, 12);
            this.labTools.TabIndex = 1;
            this.labTools.Text = "正在加载数据";
            // 
            // labWaite
            // 
            this.labWaite.AutoSize = true;
            this.labWaite.ForeColor = System.Drawing.Color.Blue;
            this.labWaite.Location = new System.Drawing.Point(51, 72);
            this.labWaite.Name = "labWaite";
            this.labWaite.Size = new System.Drawing.Size(41, 12);
            this.labWaite.TabIndex = 2;
            this.labWaite.Text = "请稍等";
            // 
            // DynamicFlash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(152, 139);
            this.Controls.Add(this.labWaite);
            this.Controls.Add(this.labTools);
            this.Controls.Add(this.loadingProgress1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DynamicFlash";
            this.Opacity = 0.4;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DynamicFlash";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DynamicFlash_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DynamicFlash_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void DynamicFlash_Load(object sender, System.EventArgs e)
        {
            // Load runs before the form is first shown, so the spinner is already animating when
            // the window appears.
            loadingProgress1.Start();
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // InitializeComponent enables the timer at 1000 ms, so the flag is checked about once
            // a second. Nothing here resets it.
            if(CommonData.bLoadComplete)
            {
                // Windows.Forms timer ticks run on the UI thread, so this Sleep holds the finished
                // splash on screen, unrepainted, for one more second before closing.
                System.Threading.Thread.Sleep(1000);
                this.Close();
            }
        }

        private void DynamicFlash_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Drawing2D.GraphicsPath gp=null;
            gp = new System.Drawing.Drawing2D.GraphicsPath();
            // With no border, Width and Height equal the 152x139 client size, so the window
            // becomes an oval of that size.
            gp.AddEllipse(0, 0, this.Width, this.Height);
            // The path and the region this one replaces are freed, so each paint keeps no handle.
            System.Drawing.Region old = this.Region;
            this.Region = new System.Drawing.Region(gp);
            gp.Dispose();
            if (old != null) old.Dispose();
        }
    }
}
