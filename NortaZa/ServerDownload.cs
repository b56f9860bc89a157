/*
 * Fetches the server's added-site list in a background loop: the confirm button starts a
 * BackgroundWorker whose DoWork calls Work, then sleeps 20 seconds, repeating until the form
 * is disposed. Each Work pass builds a new ConnData and HttpServerDownload and passes GetSmustoms's
 * result to DownLoad. Load records Application.StartupPath in CommonData.filePathName, and the 配置
 * link opens an OptionServers window.
 */
using System;
using System.Windows.Forms;

namespace NortaZa
{
	/// <summary>
	/// 接收服务器下载的添加的站点
	/// </summary>
	public class ServerDownload : Form
	{
		private ComponentFactory.Krypton.Toolkit.KryptonButton btnSub;
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel llb;
		private System.ComponentModel.Container components = null;

		public ServerDownload()
		{
			InitializeComponent();
		}

		public virtual CreateParams get()
		{
			CreateParams createParams = base.CreateParams;
			createParams.Style = createParams.Style | 0x20000;
			return createParams;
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
			this.btnSub = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.llb = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
			this.SuspendLayout();
			// 
			// btnSub
			// 
			this.btnSub.Location = new System.Drawing.Point(188, 80);
			this.btnSub.Name = "btnSub";
			this.btnSub.Size = new System.Drawing.Size(90, 25);
			this.btnSub.TabIndex = 0;
			this.btnSub.Values.Text = "确定";
			this.btnSub.Click += new System.EventHandler(this.btnSub_Click);
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerReportsProgress = true;
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			// 
			// llb
			// 
			this.llb.Location = new System.Drawing.Point(324, 86);
			this.llb.Name = "llb";
			this.llb.Size = new System.Drawing.Size(38, 20);
			this.llb.TabIndex = 1;
			this.llb.Values.Text = "配置";
			this.llb.LinkClicked += new System.EventHandler(this.llb_LinkClicked);
			// 
			// ServerDownload
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(475, 194);
			this.Controls.Add(this.llb);
			this.Controls.Add(this.btnSub);
			this.Name = "ServerDownload";
			this.Text = "服务器端下载";
			this.Load += new System.EventHandler(this.ServerDownload_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void btnSub_Click(object sender, EventArgs e)
		{
			// RunWorkerAsync throws if the worker is already running, so this check makes extra
			// clicks do nothing and only one loop ever runs.
			if (!backgroundWorker1.IsBusy)
			{
				backgroundWorker1.RunWorkerAsync();
			}
		}

		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			while (!this.IsDisposed)
			{
				Work();
				// 20 * 1000 ms gives a 20-second pause between passes.
				System.Threading.Thread.Sleep(20 * 1000);
			}
		}
		void Work()
		{
			ConnData connData = null;
			HttpServerDownload downloader = null;
			connData = new ConnData();
            downloader = new HttpServerDownload();
   			downloader.DownLoad(connData.GetSmustoms());
		}

		private void ServerDownload_Load(object sender, EventArgs e)
		{
           CommonData. filePathName =Application.StartupPath;
		}

		private void llb_LinkClicked(object sender, EventArgs e)
		{
			OptionServers option = null;
			option = new OptionServers();
			option.Show();
		}
	}
}
