using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NortaZa
{
	public class ShowMessage : Form
	{
		public WebBrowser webBrowser1;

		private Container components = null;

		public ShowMessage()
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

		private void InitializeComponent()
		{
			this.webBrowser1 = new WebBrowser();
			base.SuspendLayout();
			this.webBrowser1.Dock = DockStyle.Fill;
			Point point = new Point(0, 0);
			this.webBrowser1.Location = point;
			Size size = new Size(20, 20);
			this.webBrowser1.MinimumSize = size;
			this.webBrowser1.Name = "webBrowser1";
			size = new Size(521, 277);
			this.webBrowser1.Size = size;
			this.webBrowser1.TabIndex = 0;
			SizeF sizeF = new SizeF(6f, 12f);
			base.AutoScaleDimensions = sizeF;
			base.AutoScaleMode = AutoScaleMode.Font;
			Color activeCaptionText = SystemColors.ActiveCaptionText;
			base.BackColor = activeCaptionText;
			size = new Size(521, 277);
			base.ClientSize = size;
			base.Controls.Add(this.webBrowser1);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "ShowMessage";
			base.StartPosition = FormStartPosition.CenterParent;
			base.ResumeLayout(false);
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
	}
}
